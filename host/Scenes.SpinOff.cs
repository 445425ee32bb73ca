using Google2u;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The spin-off menu: the manager's object is the screen that GeneralManager switches; the panel
	/// with the entries (each sold for the game's money, its price on a badge) and the money display
	/// is shown while it is enabled.
	/// </summary>
	static GameObject BuildSpinOff(Transform root)
	{
		GameObject select = Obj("SpinOffSelect", root, false);
		GameObject panel = Obj("SpinOffPanel", root, false);
		SpinOffManager manager = select.AddComponent<SpinOffManager>();
		manager.spinOffGO = panel;
		manager.spinOffSelectables = new[] { SpinOffSelectables.OneHit, SpinOffSelectables.Chaos, SpinOffSelectables.HazardOnly };
		string[] keys = { "btn_1hit", "btn_fullchaos", "btn_hazardonly" };
		manager.inappItems = new GutsInApp[keys.Length];

		UI_SpinOffScreen screen = panel.AddComponent<UI_SpinOffScreen>();
		screen.spinOffItems = new UI_SpinOffItem[keys.Length];
		Label("Title", panel.transform, "btn_spin");
		for (int i = 0; i < keys.Length; i++)
		{
			GameObject go = Obj(manager.spinOffSelectables[i].ToString(), panel.transform);
			go.AddComponent<Animator>();
			go.AddComponent<UILabel>().text = poPO.Instance.GetRow(keys[i])._TEXT;
			screen.spinOffItems[i] = go.AddComponent<UI_SpinOffItem>();
			screen.spinOffItems[i].priceLabel = Label("Price", go.transform);
			screen.spinOffItems[i].priceLabel.gameObject.SetActive(false);
			manager.inappItems[i] = go.AddComponent<GutsInApp>();
			manager.inappItems[i].inappID = "spinoff_" + manager.spinOffSelectables[i];
		}
		UI_Data data = Obj("Money", panel.transform).AddComponent<UI_Data>();
		data.moneyLabel = data.gameObject.AddComponent<UILabel>();
		return select;
	}
}
