/// <summary>
/// The options of the settings screen: the volumes (0..100) and the on/off options. Each is saved
/// under its own name.
/// </summary>
public enum SettingsOption
{
	MusicVolume,
	SfxVolume,
	HazardIndicator
};
