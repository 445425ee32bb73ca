/*
 * At startup, reads the saved language and, after a quarter-second wait, tells the assigned
 * UI_ChangeFont to switch its font to that language. If no font component is assigned, nothing is
 * scheduled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UI_ChangeFontStarter : MonoBehaviour {

    public UI_ChangeFont uiFont;

    private void Awake()
    {
        if (uiFont == null)
            return;

        SelectLanguage();
    }

    void SelectLanguage()
    {
        switch (SaveLoadLanguage.load())
        {
            case Languages.English:
                StartCoroutine(DelayedFonts(Languages.English));
                break;
            case Languages.Portuguese:
                StartCoroutine(DelayedFonts(Languages.Portuguese));
                break;
            case Languages.Spanish:
                StartCoroutine(DelayedFonts(Languages.Spanish));
                break;
            case Languages.Russian:
                StartCoroutine(DelayedFonts(Languages.Russian));
                break;
            case Languages.Polish:
                StartCoroutine(DelayedFonts(Languages.Polish));
                break;
            case Languages.Chinese:
                StartCoroutine(DelayedFonts(Languages.Chinese));
                break;
            // A saved value not listed above starts no coroutine, so the fonts stay as they are.
            default:
                break;
        }
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so with Time.timeScale at 0 the font change waits until
    /// time runs again.
    /// </summary>
    System.Collections.IEnumerator DelayedFonts(Languages _language)
    {
        yield return new WaitForSeconds(0.25f);
        uiFont.ChangeFontReference(_language);
    }
}
