/*
 * Relays events from the SettingsManager on this GameObject to the option rows. Volume changes
 * update a slider row, toggle changes write a localized on/off text, and selection moves the
 * highlight between rows. Start subscribes six handlers and OnDestroy removes the same six.
 * oldIndex carries the highlighted row from one event to the next.
 */
using UnityEngine;

public class UI_SettingsManager : MonoBehaviour {

	SettingsManager settingsManager;
	int oldIndex;
	LanguageManager lang;

	/// <summary>
	/// These are language-table keys, looked up through lang to get the toggle text.
	/// </summary>
	readonly string on = "set15";
	readonly string off = "set16";

	void Start () {

		// GetComponent means SettingsManager must sit on this same GameObject.
		settingsManager = GetComponent<SettingsManager>();

		settingsManager.OnChangeSelected += SettingsManager_OnChangeSelected;
		settingsManager.OnDeselect += SettingsManager_OnDeselect;
		settingsManager.OnEnterScreen += SettingsManager_OnEnterScreen;
		settingsManager.OnExitScreen += SettingsManager_OnExitScreen;
		settingsManager.OnIndicatorValueChange += SettingsManager_OnIndicatorValueChange;
		settingsManager.OnVolumeValueChange += SettingsManager_OnVolumeValueChange;

		lang = new LanguageManager();
	}	

	void OnDestroy(){
		settingsManager.OnChangeSelected -= SettingsManager_OnChangeSelected;
		settingsManager.OnDeselect -= SettingsManager_OnDeselect;
		settingsManager.OnEnterScreen -= SettingsManager_OnEnterScreen;
		settingsManager.OnExitScreen -= SettingsManager_OnExitScreen;
		settingsManager.OnIndicatorValueChange -= SettingsManager_OnIndicatorValueChange;
		settingsManager.OnVolumeValueChange -= SettingsManager_OnVolumeValueChange;
	}

	void SettingsManager_OnVolumeValueChange (int _value, int _index)
	{
		settingsManager.options[_index].ChangeValue(_value);
	}

	/// <summary>
	/// Turns the on or off key into text and passes it along with the flag; the flag also picks the
	/// label colour.
	/// </summary>
	void SettingsManager_OnIndicatorValueChange (bool _value, int _index)
	{
		string value = string.Empty;

		if(_value){
			value = lang.UIGetRow(on)._TEXT;
		}else{
			value = lang.UIGetRow(off)._TEXT;
		}
		print("Changing " + _index + "  to " + _value + " "
		 + value);
		settingsManager.options[_index].ChangeValue(_value, value);
	}

	void SettingsManager_OnExitScreen (int _index)
	{
	}

	/// <summary>
	/// Entering highlights the given row and records it, so the next selection change turns that
	/// row off.
	/// </summary>
	void SettingsManager_OnEnterScreen (int _index)
	{
		settingsManager.options[_index].Highlight(true);
		oldIndex = _index;
	}

	void SettingsManager_OnDeselect (SettingsOption option, int _index)
	{
	}

	/// <summary>
	/// oldIndex is the option highlighted last, on entering the screen or by the last change.
	/// </summary>
	void SettingsManager_OnChangeSelected (SettingsOption option, int _index)
	{
		settingsManager.options[oldIndex].Highlight(false);
		settingsManager.options[_index].Highlight(true);
		oldIndex = _index;
	}
}
