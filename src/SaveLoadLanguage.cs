using UnityEngine;

/// <summary>
/// The chosen language, kept in the saved data; the game's text table is the Polish one, so that is
/// the language until another is saved.
/// </summary>
public static class SaveLoadLanguage
{
    public const string languageKey = "language";

    public static Languages load()
    {
        return (Languages)PlayerPrefs.GetInt(languageKey, (int)Languages.Polish);
    }
}
