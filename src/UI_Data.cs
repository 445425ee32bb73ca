using UnityEngine;

/// <summary>
/// Shows the player's saved money.
/// </summary>
public class UI_Data : MonoBehaviour
{
	public UILabel moneyLabel;

	void OnEnable()
	{
		UpdateMoneyInfo();
	}

	public void UpdateMoneyInfo()
	{
		moneyLabel.text = Singleton<FlowControl>.instance.money.ToString();
	}
}
