using UnityEngine;

/// <summary>
/// An item sold for the game's own money: locked until its unlock is saved. The price is the start
/// price of its kind in the Prices table.
/// </summary>
public class GutsInApp : MonoBehaviour
{
	public string inappID;
	public InAppPurchaseItems item = InAppPurchaseItems.gamemode;

	public bool isLocked
	{
		get { return !Singleton<FlowControl>.instance.GetUnlockableData(inappID); }
	}

	/// <summary>
	/// True when the saved money covers the price; the price is then spent and the unlock saved.
	/// </summary>
	public bool HasMoney()
	{
		FlowControl flow = Singleton<FlowControl>.instance;
		int price = int.Parse(Google2u.Prices.Instance.GetRow(item.ToString())._STARTPRICE);

		if(flow.money < price)
			return false;

		flow.money -= price;
		flow.SetUnlockableData(inappID, true);
		return true;
	}
}
