using UnityEngine;

/// <summary>
/// Switches the menu scene's screens: CloseAll hides every screen and each GoTo shows one, whose
/// managers the analytics then listen to.
/// </summary>
public class GeneralManager : MonoBehaviour
{
    public GameObject mainMenu;
    public GameObject charSelect;
    public GameObject stageSelect;
    public GameObject howToPlay;
    public GameObject menuSettings;
    public GameObject onlineSubMenu;
    public GameObject warmupSubMenu;
    public GameObject spinOffSelect;

    public void CloseAll()
    {
        GameObject[] screens = { mainMenu, charSelect, stageSelect, howToPlay, menuSettings, onlineSubMenu, warmupSubMenu, spinOffSelect };
        for (int i = 0; i < screens.Length; i++)
        {
            screens[i].SetActive(false);
        }
    }

    void Open(GameObject _screen)
    {
        CloseAll();
        _screen.SetActive(true);
        // The analytics listen to the managers of the screen now open.
        FindObjectOfType<GutsAnalytics>().SignEvents();
    }

    public void GoToMenu()
    {
        Open(mainMenu);
    }

    public void GoToCharSelect()
    {
        Open(charSelect);
    }

    public void GoToStageSelect()
    {
        Open(stageSelect);
    }

    public void GoToHowToPlay()
    {
        Open(howToPlay);
    }

    public void GoToMenuSettings()
    {
        Open(menuSettings);
    }

    public void GoToOnlineSubMenu()
    {
        Open(onlineSubMenu);
    }

    public void GoToWarmupSubMenu()
    {
        Open(warmupSubMenu);
    }

    public void GoToSpinOffSelect()
    {
        Open(spinOffSelect);
    }
}
