using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The settings screen: one item per option, each showing its value in a label (and a slider
	/// for a volume); UI_SettingsManager on the SettingsManager's object.
	/// </summary>
	static GameObject BuildSettings(Transform root)
	{
		GameObject screen = Obj("MenuSettings", root, false);
		Label("Title", screen.transform, "btn_options");
		SettingsManager settings = screen.AddComponent<SettingsManager>();
		screen.AddComponent<UI_SettingsManager>();
		SettingsOption[] options = (SettingsOption[])System.Enum.GetValues(typeof(SettingsOption));
		settings.options = new UI_SettingsItem[options.Length];
		for (int i = 0; i < options.Length; i++)
		{
			GameObject go = Obj(options[i].ToString(), screen.transform);
			go.AddComponent<Animator>();
			UI_SettingsItem item = go.AddComponent<UI_SettingsItem>();
			item.settingOption = options[i];
			item.valueLabel = go.AddComponent<UILabel>();
			if (options[i] != SettingsOption.HazardIndicator)
			{
				item.volumeSlider = go.AddComponent<UISlider>();
			}
			settings.options[i] = item;
		}
		return screen;
	}
}
