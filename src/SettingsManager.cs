using UnityEngine;

/// <summary>
/// The settings screen. Up/down move over the options; left/right change the highlighted one, a
/// volume by volumeStep within 0..100 and an on/off option flipped either way, and each change is
/// saved at once. Cancel goes back to the main menu.
/// </summary>
public class SettingsManager : NavegationManager
{
	public UI_SettingsItem[] options;
	public int volumeStep = 10;

	private GeneralManager gm;
	private GutsPlayerManager gutsPlayerManager;
	private int navigationIndex;

	public delegate void SettingsOptionEvents(SettingsOption _option, int _index);
	public delegate void SettingsScreenEvents(int _index);
	public delegate void IndicatorValueEvent(bool _value, int _index);
	public delegate void VolumeValueEvent(int _value, int _index);
	public event SettingsOptionEvents OnChangeSelected;
	public event SettingsOptionEvents OnDeselect;
	public event SettingsScreenEvents OnEnterScreen;
	public event SettingsScreenEvents OnExitScreen;
	public event IndicatorValueEvent OnIndicatorValueChange;
	public event VolumeValueEvent OnVolumeValueChange;

	void Start()
	{
		gm = FindObjectOfType<GeneralManager>();
		gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
	}

	void OnEnable()
	{
		// Delayed so that the listeners, subscribed in their Start, hear the first entry too.
		Invoke("EnterInvoke", 0.2f);
	}

	/// <summary>
	/// Shows every option's saved value, then highlights the option left highlighted last time.
	/// </summary>
	void EnterInvoke()
	{
		for (int i = 0; i < options.Length; i++)
		{
			ShowValue(i);
		}
		Fire_EnterScreen(navigationIndex);
	}

	void FixedUpdate()
	{
		if (gutsPlayerManager == null)
		{
			gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
			return;
		}
		if (gutsPlayerManager.players.Count >= 1)
		{
			Navigate();
		}
	}

	/// <summary>
	/// Only the first player drives the screen; a held direction acts once per navigation delay.
	/// </summary>
	void Navigate()
	{
		GutsPlayer player = gutsPlayerManager.players[0];
		if (player.NavigationWasPressed(player.Actions.Down) && navDown && navigationIndex < options.Length - 1)
		{
			ChangeSelected(navigationIndex + 1);
			ResetDownDelayed();
		}
		if (player.NavigationWasPressed(player.Actions.Up) && navUp && navigationIndex > 0)
		{
			ChangeSelected(navigationIndex - 1);
			ResetUpDelayed();
		}
		if (player.NavigationWasPressed(player.Actions.Right) && navRight)
		{
			ChangeValue(1);
			ResetRightDelayed();
		}
		if (player.NavigationWasPressed(player.Actions.Left) && navLeft)
		{
			ChangeValue(-1);
			ResetLeftDelayed();
		}
		if (player.CancelWasPressed())
		{
			BackToMainMenu();
		}
	}

	void ChangeSelected(int _index)
	{
		Fire_Deselect(options[navigationIndex].settingOption, navigationIndex);
		navigationIndex = _index;
		Fire_ChangeSelected(options[navigationIndex].settingOption, navigationIndex);
	}

	void ChangeValue(int _direction)
	{
		SettingsOption option = options[navigationIndex].settingOption;
		int value = GetValue(option);
		if (IsVolume(option))
		{
			value = Mathf.Clamp(value + _direction * volumeStep, 0, 100);
		}
		else
		{
			value = 1 - value;
		}
		PlayerPrefs.SetInt(option.ToString(), value);
		PlayerPrefs.Save();
		ShowValue(navigationIndex);
	}

	void ShowValue(int _index)
	{
		SettingsOption option = options[_index].settingOption;
		if (IsVolume(option))
		{
			Fire_VolumeValueChange(GetValue(option), _index);
		}
		else
		{
			Fire_IndicatorValueChange(GetValue(option) == 1, _index);
		}
	}

	/// <summary>
	/// The main menu opens 1 s after the screens close, as from the spin-off menu.
	/// </summary>
	void BackToMainMenu()
	{
		Fire_ExitScreen(navigationIndex);
		Singleton<FlowControl>.instance.FireOnExitState(MenuStates.Intro);
		gm.CloseAll();
		Invoke("Menu", 1f);
	}

	void Menu()
	{
		gm.GoToMenu();
	}

	static bool IsVolume(SettingsOption _option)
	{
		return _option == SettingsOption.MusicVolume || _option == SettingsOption.SfxVolume;
	}

	/// <summary>
	/// The saved value of an option: a volume in 0..100, full until changed; an on/off option 1 or
	/// 0, on until changed.
	/// </summary>
	public static int GetValue(SettingsOption _option)
	{
		return PlayerPrefs.GetInt(_option.ToString(), IsVolume(_option) ? 100 : 1);
	}

	public void Fire_ChangeSelected(SettingsOption _option, int _index){if (OnChangeSelected != null) {OnChangeSelected(_option, _index);}}
	public void Fire_Deselect(SettingsOption _option, int _index){if (OnDeselect != null) {OnDeselect(_option, _index);}}
	public void Fire_EnterScreen(int _index){if (OnEnterScreen != null) {OnEnterScreen(_index);}}
	public void Fire_ExitScreen(int _index){if (OnExitScreen != null) {OnExitScreen(_index);}}
	public void Fire_IndicatorValueChange(bool _value, int _index){if (OnIndicatorValueChange != null) {OnIndicatorValueChange(_value, _index);}}
	public void Fire_VolumeValueChange(int _value, int _index){if (OnVolumeValueChange != null) {OnVolumeValueChange(_value, _index);}}
}
