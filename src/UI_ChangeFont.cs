using UnityEngine;

/// <summary>
/// The labels draw with referenceFont; pointing it at the language's font changes them all.
/// languageFonts is in Languages order.
/// </summary>
public class UI_ChangeFont : MonoBehaviour
{
    public UIFont referenceFont;

    public UIFont[] languageFonts;

    public void ChangeFontReference(Languages _language)
    {
        referenceFont.replacement = languageFonts[(int)_language];
    }
}
