/*
 * Drives a main menu and three submenus from the first player's input, turning each choice into
 * state on the FlowControl singleton and a screen change through GeneralManager. FixedUpdate polls
 * on every physics tick once a player exists and no choice is locked in, and passes Navigate the
 * list and cursor that match menuType. Navigate moves the cursor, fires events so listeners can
 * redraw, and calls SelectOption on confirm. SelectOption either opens a submenu or the exit
 * popup, or sets selected and schedules the next step by method name with Invoke.
 */
using UnityEngine;
using Rewired;
using System;
using UnityEngine.SceneManagement;
using Thunder;

/// <summary>
/// The navUp, navDown, navLeft and navRight flags and the Reset methods used by Navigate are not
/// declared here, so they come from NavegationManager.
/// </summary>
public class MainMenuManager : NavegationManager
{
    /// <summary>
    /// Activated in OnEnable and deactivated in OnDisable, so its visibility follows this
    /// component.
    /// </summary>
    public GameObject startGameMenuGO;

    /// <summary>
    /// HomeMenu lets Navigate handle movement and selection. PopupPressed limits input to
    /// confirming or cancelling the exit popup. CallExitPopup and ClosePopupExit switch between the
    /// two states.
    /// </summary>
    private UIState screenState;
    /// <summary>
    /// Chooses which list and cursor FixedUpdate hands to Navigate. The SubMenu methods set it, and
    /// BackToMainMenu and the char-select callbacks reset it to Main.
    /// </summary>
    private MenuType menuType;

    GeneralManager gm;

    GutsPlayerManager gutsPlayerManager;

    /// <summary>
    /// Main-menu cursor. It is kept while a submenu is open and across disable and re-enable, so
    /// the same entry is highlighted on return. The special-mode cases in SelectOption read it to
    /// learn which main entry opened the submenu.
    /// </summary>
    int navigationIndex;
    /// <summary>
    /// One cursor shared by all three submenus. Each SubMenu method sets it to 0 on entry.
    /// </summary>
    int subMenuNavigationIndex;

    /// <summary>
    /// An entry's position is the index Navigate moves over. SelectOption acts on the entry's kind,
    /// not its position.
    /// </summary>
    public MainMenuSelectables[] mainMenuSelectables;
    public MainMenuSelectables[] subMenuSingleMultiplayerSelectables;
    public MainMenuSelectables[] subMenuLocalMultiplayerSelectables;
    public MainMenuSelectables[] subMenuPraticeSelectables;
    public string[] mainMenuDescriptions;

    /// <summary>
    /// Once true, FixedUpdate stops calling Navigate, so input is ignored while a scheduled
    /// transition runs. OnEnable clears it.
    /// </summary>
    bool selected;
    /// <summary>
    /// Listeners get the index and the list, so they can highlight an entry without reading this
    /// class's fields.
    /// </summary>
    public event MainMenuInputEvents OnChangeSelected;
    public event MainMenuInputSelectedEvents OnSelectButton;
    public event MainMenuInputEvents OnEnterScreen;
    public event MainMenuInputEvents OnExitScreen;
    
    /// <summary>
    /// Raised with index 0 and the new menuType each time a submenu opens.
    /// </summary>
    public event SubMenuInputEvents OnEnterSubMenu;
    public event MainMenuUIEvent OnDescriptionChange;
    /// <summary>
    /// These parameterless events mean, in order: the popup is shown, the popup is closed, and
    /// every submenu should close before a mode starts.
    /// </summary>
    public event ExitPopupHandler OnExitCall;
    public event ExitPopupHandler OnClosePopupCall;
    public event ExitPopupHandler OnCloseAllSubMenus;

    /// <summary>
    /// The handler types carry the index plus either the whole list or a single entry.
    /// </summary>
    public delegate void MainMenuInputEvents(int navigationIndex, MainMenuSelectables[] _list);
    public delegate void MainMenuInputSelectedEvents(int navigationIndex, MainMenuSelectables _selectable);
    public delegate void SubMenuInputEvents(int _index, MenuType _menuType);
    public delegate void MainMenuUIEvent(string _id);
    public delegate void ExitPopupHandler();

    /// <summary>
    /// gm is looked up once here. gutsPlayerManager may still be null at this point; FixedUpdate
    /// keeps retrying until it is set.
    /// </summary>
    void Start()
    {
        gm = FindObjectOfType<GeneralManager>();
        gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
        MatchmakingController.Instance.CheckExternalInvite();
    }

    /// <summary>
    /// Runs each time the menu object is enabled. It forces single-player AI as the baseline mode,
    /// unlocks input, and defers the enter events by 0.2 s through EnterInvoke. menuType is not
    /// reset here; the char-select callbacks set it to Main before leaving.
    /// </summary>
    void OnEnable()
    {
        startGameMenuGO.SetActive(true);
        Singleton<FlowControl>.instance.gameMode = GameModeType.SinglePlayer_IA;
        selected = false;
        // Invoke finds the method by name, so renaming EnterInvoke breaks this call without a
        // compile error.
        Invoke("EnterInvoke", .2f);
    }

    /// <summary>
    /// Fires the enter event with the kept navigationIndex and sends that entry's description, so
    /// listeners start on the entry that was last highlighted.
    /// </summary>
    void EnterInvoke()
    {
        screenState = UIState.HomeMenu;
        Fire_EnterScreen(navigationIndex, mainMenuSelectables);
        SetDescriptions(ref navigationIndex, mainMenuSelectables);
    }

    /// <summary>
    /// The null check covers teardown, when the referenced object may already be destroyed and
    /// compare equal to null. Submenus report index 0 on exit here, while BackToMainMenu reports
    /// the live submenu cursor.
    /// </summary>
    void OnDisable()
    {
        if(startGameMenuGO != null)
        {
            startGameMenuGO.SetActive(false);
        }
        switch (menuType)
        {
            case MenuType.Main:
                Fire_ExitScreen(navigationIndex, mainMenuSelectables);
                break;
            case MenuType.SubMenuSingleplayer:
                Fire_ExitScreen(0, subMenuSingleMultiplayerSelectables);
                break;
            case MenuType.SubMenuLocalMultiplayer:
                Fire_ExitScreen(0, subMenuLocalMultiplayerSelectables);
                break;
            case MenuType.SubMenuPratice:
                Fire_ExitScreen(0, subMenuPraticeSelectables);
                break;
            default:
                break;
        }
        // Clears PopupPressed so that a popup still open at disable does not block navigation
        // after re-enable.
        screenState = UIState.HomeMenu;
    }

    /// <summary>
    /// Polls input on the physics tick. When gutsPlayerManager is missing, the tick only fetches it
    /// and returns, so navigation starts on the tick after it appears. Nothing happens until at
    /// least one player exists, or while selected is true.
    /// </summary>
    void FixedUpdate()
    {
        if (gutsPlayerManager == null)
        {
            gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
            return;
        }
        else if(gutsPlayerManager.players.Count >= 1)
        {
            if (!selected)
            {
                // Main uses its own cursor. The three submenus share subMenuNavigationIndex but
                // each passes its own list.
                switch (menuType)
                {
                    case MenuType.Main:
                        Navigate(ref navigationIndex, mainMenuSelectables);
                        break;
                    case MenuType.SubMenuSingleplayer:
                        Navigate(ref subMenuNavigationIndex, subMenuSingleMultiplayerSelectables);
                        break;
                    case MenuType.SubMenuLocalMultiplayer:
                        Navigate(ref subMenuNavigationIndex, subMenuLocalMultiplayerSelectables);
                        break;
                    case MenuType.SubMenuPratice:
                        Navigate(ref subMenuNavigationIndex, subMenuPraticeSelectables);
                        break;
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Moves navigationIndex past entries of the six listed kinds: forward when _isAdd is true,
    /// backward otherwise. Forward movement stops at 7. Backward movement stops at 1, not 0.
    /// Example: from 3 with entries 1 to 3 all skippable, it steps to 2, then to 1, then stops
    /// because 1 - 1 is not above 0.
    /// </summary>
    void CheckMenu(bool _isAdd)
    {
        if (_isAdd)
        {
            while (mainMenuSelectables[navigationIndex] == MainMenuSelectables.GutsChallenges
            || mainMenuSelectables[navigationIndex] == MainMenuSelectables.Exit
            || mainMenuSelectables[navigationIndex] == MainMenuSelectables.Options
            || mainMenuSelectables[navigationIndex] == MainMenuSelectables.SpinOff
            || mainMenuSelectables[navigationIndex] == MainMenuSelectables.Vip
            || mainMenuSelectables[navigationIndex] == MainMenuSelectables.GutsWarmUp)
            {
                // The forward loop can reach and read index 7, so it needs at least eight entries
                // when skipping runs that far.
                if (navigationIndex < 7)
                {
                    navigationIndex++;
                }
                else
                {
                    if (navigationIndex > 6)
                    {
                        navigationIndex = 7;
                    }
                    break;
                }
            }
        }
        else
        {
            while (mainMenuSelectables[navigationIndex] == MainMenuSelectables.GutsChallenges
            || mainMenuSelectables[navigationIndex] == MainMenuSelectables.Exit
            || mainMenuSelectables[navigationIndex] == MainMenuSelectables.Options
            || mainMenuSelectables[navigationIndex] == MainMenuSelectables.SpinOff
            || mainMenuSelectables[navigationIndex] == MainMenuSelectables.Vip
            || mainMenuSelectables[navigationIndex] == MainMenuSelectables.GutsWarmUp)
            {
                if (navigationIndex - 1 > 0)
                {
                    navigationIndex--;
                }
                else
                {
                    if (navigationIndex < 0)
                    {
                        navigationIndex = 0;
                    }
                    break;
                }
            }
        }
    }

    #region Navigation and Selection

    /// <summary>
    /// Reads only player 0's actions. Up and Down keep _index between 0 and Length-1 without
    /// wrapping. Through the ref parameter, each move is written straight into navigationIndex or
    /// subMenuNavigationIndex, then the description is updated and OnChangeSelected fires. Each
    /// handled press also calls a base-class reset and clears that action's input state.
    /// </summary>
    public void Navigate(ref int _index, MainMenuSelectables[] _list)
    {
        if (gutsPlayerManager.players.Count > 0)
        {
            if (screenState == UIState.HomeMenu)
            {
                // The navDown flag must also be true. Example: with 4 entries and _index at 3,
                // Down is ignored because 3 is not below 3.
                if (gutsPlayerManager.players[0].NavigationWasPressed(gutsPlayerManager.players[0].Actions.Down) && navDown && _index < _list.Length-1)
                {
                    _index += 1;
                    SetDescriptions(ref _index, _list);
                    Fire_ChangeSelected(_index, _list);
                    ResetDownDelayed();
                    gutsPlayerManager.players[0].Actions.Down.ClearInputState();
                }

                if (gutsPlayerManager.players[0].NavigationWasPressed(gutsPlayerManager.players[0].Actions.Up) && navUp && _index > 0)
                {
                    _index -= 1;
                    SetDescriptions(ref _index, _list);
                    Fire_ChangeSelected(_index, _list);
                    ResetUpDelayed();
                    gutsPlayerManager.players[0].Actions.Up.ClearInputState();
                }

                // Right acts only in the main menu and only on the three entries that open
                // submenus. There it selects like confirm; elsewhere only the reset and clear
                // calls run.
                if (gutsPlayerManager.players[0].NavigationWasPressed(gutsPlayerManager.players[0].Actions.Right) && navRight)
                {
			if (menuType == MenuType.Main)
                    {
                        if (_list[_index] == MainMenuSelectables.SinglePlayer
                        || _list[_index] == MainMenuSelectables.LocalMultiplayer
                        || _list[_index] == MainMenuSelectables.GutsWarmUp)
                        {
                            Fire_SelectButton(_index, _list[_index]);
                            SelectOption(ref _index, _list);
                        }
                    }      
                    ResetRightDelayed();
                    gutsPlayerManager.players[0].Actions.Down.ClearInputState();
                }

                // Left leaves a submenu. In the main menu only its reset and clear calls run.
                if (gutsPlayerManager.players[0].NavigationWasPressed(gutsPlayerManager.players[0].Actions.Left) && navLeft)
                {
			if (menuType != MenuType.Main)
                    {
                        BackToMainMenu();
                    }
                    ResetLeftDelayed();
                    gutsPlayerManager.players[0].Actions.Down.ClearInputState();
                }

                // OnSelectButton fires before SelectOption, so listeners see the chosen entry
                // before menuType or selected change. The main menu uses the delayed A reset,
                // submenus the immediate one.
                if (gutsPlayerManager.players[0].ConfirmWasPressed())
                {
                    if (menuType == MenuType.Main)
                    {
                        ResetActionADelayed();
                    }
                    else
                    {
                        ResetActionA();
                    }
                    Fire_SelectButton(_index, _list[_index]);
                    SelectOption(ref _index, _list);
                    gutsPlayerManager.players[0].Actions.ActionA.ClearInputState();
                }
                else if (gutsPlayerManager.players[0].CancelWasPressed())
                {
                    ResetActionBDelayed();
                    if (menuType != MenuType.Main)
                    {
                        BackToMainMenu();
                    }
                }
            }
            else if (screenState == UIState.PopupPressed)
            {
                if (gutsPlayerManager.players[0].ConfirmWasPressed())
                {
                    ResetActionADelayed();
                    QuitGame();
                }
                else if (gutsPlayerManager.players[0].CancelWasPressed())
                {
                    ResetActionBDelayed();
                    ClosePopupExit();
                }
            }
        }
    }

    /// <summary>
    /// Maps an entry to a localisation id. Kinds not listed send an empty id.
    /// </summary>
    void SetDescriptions(MainMenuSelectables _selectable)
    {
        string selDesc = string.Empty;

        switch (_selectable)
        {
            case MainMenuSelectables.Online:
                selDesc = "subt_online";
                break;
            case MainMenuSelectables.Versus:
                selDesc = "subt_local";
                break;
            case MainMenuSelectables.Story:
                selDesc = "subt_story";
                break;
            case MainMenuSelectables.GutsWarmUp:
                selDesc = "subt_warm";
                break;
            case MainMenuSelectables.Vip:
                selDesc = "subt_vip";
                break;
            case MainMenuSelectables.SoloShow:
                selDesc = "subt_solo";
                break;
            case MainMenuSelectables.Exit:
                selDesc = "subt_exit";
                break;
            case MainMenuSelectables.Options:
                selDesc = "subt_oprions";
                break;
            case MainMenuSelectables.SpinOff:
                selDesc = "subt_spin";
                break;
            case MainMenuSelectables.HowToPlay:
                selDesc = "subt_howtoplay";
                break;
            case MainMenuSelectables.Tutorial:
                selDesc = "subt_tuto";
                break;
            case MainMenuSelectables.Wishlist:
                selDesc = "subt_wishlist";
                break;
            case MainMenuSelectables.AdvancedTutorial:
                selDesc = "subt_advtutorial";
                break;
            case MainMenuSelectables.FreeTraining:
                selDesc = "subt_freetraining";
                break;
            case MainMenuSelectables.SinglePlayer:
                selDesc = "subt_single";
                break;
            case MainMenuSelectables.LocalMultiplayer:
                selDesc = "subt_multi";
                break;
            case MainMenuSelectables.StoryModeHardcore:
                selDesc = "subt_hardcore";
                break;
            case MainMenuSelectables.OneHit:
                selDesc = "subt_1hit";
                break;
            case MainMenuSelectables.Chaos:
                selDesc = "subt_fullchaos";
                break;
            case MainMenuSelectables.HazardOnly:
                selDesc = "subt_hazardonly";
                break;
            case MainMenuSelectables.SuperPhysics:
                selDesc = "subt_physics";
                break;
            default:
                break;
        }
        Fire_ChangeDescription(selDesc);
    }

    /// <summary>
    /// _index is never written here. This overload only looks up the entry and hands it to the
    /// kind-based version.
    /// </summary>
    void SetDescriptions(ref int _index, MainMenuSelectables[] _list)
    {
        SetDescriptions(_list[_index]);
    }

    /// <summary>
    /// Acts on the kind of the entry at _index. Most cases set selected to true, which stops
    /// FixedUpdate's polling, and schedule the next step by name with Invoke after the given delay
    /// in seconds. Online, Exit and Wishlist set selected to false, and the three submenu entries
    /// leave it unchanged, so the menu keeps reading input after them.
    /// </summary>
    public void SelectOption(ref int _index, MainMenuSelectables[] _list)
    {
        switch (_list[_index])
        {
            case MainMenuSelectables.Online:
                selected = false;
                Invoke("StartOnlineSubMenu", .2f);

                Fire_OnCloseAllSubMenus();
                break;
            case MainMenuSelectables.Versus:
                Invoke("StartMultiplayerCharSelect", .2f);
                selected = true;
                Fire_OnCloseAllSubMenus();
                break;
            case MainMenuSelectables.Story:
                Invoke("StartStoryModeCharSelect", .2f);
                selected = true;
                Fire_OnCloseAllSubMenus();
                break;
            // Opens the practice submenu and sends FreeTraining's description in place of the main
            // entry's.
            case MainMenuSelectables.GutsWarmUp:
                SubMenuPratice();
                SetDescriptions(MainMenuSelectables.FreeTraining);
                break;
            case MainMenuSelectables.Vip:
                Invoke("GoToExtras", 1.35f);
                selected = true;
                break;
            case MainMenuSelectables.SoloShow:
                Invoke("StartSingleplayerCharSelect", .2f);
                Fire_OnCloseAllSubMenus();
                selected = true;
                break;
            // GutsChallenges takes the same path as SoloShow.
            case MainMenuSelectables.GutsChallenges:
                Invoke("StartSingleplayerCharSelect", .2f);
                Fire_OnCloseAllSubMenus();
                selected = true;
                break;
            case MainMenuSelectables.Options:
                Invoke("GoToMenuSettings", .2f);
                selected = true;
                break;
            case MainMenuSelectables.SpinOff:
                Invoke("StartSpinOffsSelect", .2f);
                selected = true;
                break;
            case MainMenuSelectables.HowToPlay:
                StartHowToPlay();
                selected = true;
                break;
            case MainMenuSelectables.Exit:
                selected = false;
                CallExitPopup();
                break;
            // Both tutorials wait 1.5 s before starting.
            case MainMenuSelectables.Tutorial:
                Invoke("GoToTutorial", 1.5f);
                Fire_OnCloseAllSubMenus();
                selected = true;
                break;
            case MainMenuSelectables.AdvancedTutorial:
                Invoke("GoToAdvancedTutorial", 1.5f);
                Fire_OnCloseAllSubMenus();
                selected = true;
                break;
            case MainMenuSelectables.FreeTraining:
                Invoke("GoToCharSelectTraining", .2f);
                Fire_OnCloseAllSubMenus();
                selected = true;
                break;
            case MainMenuSelectables.Wishlist:
                Singleton<FlowControl>.instance.OpenSteamWishlist();
                selected = false;
                break;
            // The submenu cases set menuType, which changes the list FixedUpdate passes on the
            // next tick.
            case MainMenuSelectables.SinglePlayer:
                SubMenuSingle();
                SetDescriptions (MainMenuSelectables.Story);
                break;
            case MainMenuSelectables.LocalMultiplayer:
                SubMenuLocalMultiplayer();
                SetDescriptions(MainMenuSelectables.Versus);
                break;
            case MainMenuSelectables.StoryModeHardcore:
                Invoke("StartStoryModeHardcore", .2f);
                Fire_OnCloseAllSubMenus();
                selected = true;
                break;
            // The special modes pick the game mode from the main entry still under
            // navigationIndex. If the submenu was opened from LocalMultiplayer the mode is local
            // versus; otherwise it is single-player AI. This works because submenu movement only
            // changes subMenuNavigationIndex.
            case MainMenuSelectables.OneHit:
                Fire_OnCloseAllSubMenus();
                if(mainMenuSelectables[navigationIndex] == MainMenuSelectables.LocalMultiplayer)
                {
                    StartOneHit(GameModeType.Multiplayer_LocalVersus);
                }
                else
                {
                    StartOneHit(GameModeType.SinglePlayer_IA);
                }
                selected = true;
                break;
            case MainMenuSelectables.Chaos:
                Fire_OnCloseAllSubMenus();
                if (mainMenuSelectables[navigationIndex] == MainMenuSelectables.LocalMultiplayer)
                {
                    StartChaos(GameModeType.Multiplayer_LocalVersus);

                }
                else
                {
                    StartChaos(GameModeType.SinglePlayer_IA);
                }
                selected = true;
                break;

            case MainMenuSelectables.HazardOnly:
                Fire_OnCloseAllSubMenus();
                if (mainMenuSelectables[navigationIndex] == MainMenuSelectables.LocalMultiplayer)
                {
                    StartHazardOnly(GameModeType.Multiplayer_LocalVersus);
                }
                else
                {
                    StartHazardOnly(GameModeType.SinglePlayer_IA);
                }
                selected = true;
                break;

            case MainMenuSelectables.SuperPhysics:
                Fire_OnCloseAllSubMenus();
                if (mainMenuSelectables[navigationIndex] == MainMenuSelectables.LocalMultiplayer)
                {
                    StartSuperPhysics(GameModeType.Multiplayer_LocalVersus);
                }
                else
                {
                    StartSuperPhysics(GameModeType.SinglePlayer_IA);
                }
                selected = true;
                break;
            default:
                break;
        }

        // Checks the main entry under navigationIndex, not the one just selected. Inside a submenu
        // the main cursor rests on the entry that opened it, so the flag is cleared for any choice
        // there. The flag is left as it was only when the main cursor is on Exit.
        if (mainMenuSelectables[navigationIndex] != MainMenuSelectables.Exit)
        {
            Singleton<FlowControl>.instance.multiplayerTransition = false;
        }
    }

    /// <summary>
    /// Switches Navigate to popup handling before telling listeners to show the popup.
    /// </summary>
    void CallExitPopup()
    {
        screenState = UIState.PopupPressed;
        Fire_OnExitCall();
    }

    /// <summary>
    /// Outside the editor this kills the running process outright. In the editor nothing happens,
    /// and screenState stays PopupPressed until cancel.
    /// </summary>
    void QuitGame()
    {
        if (!Application.isEditor)
        {
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
    }

    void ClosePopupExit()
    {
        screenState = UIState.HomeMenu;
        Fire_OnClosePopupCall();
    }

    /// <summary>
    /// Sets up hardcore story mode, writing hard difficulty both through SetDifficulty and to
    /// chosenDifficulty. Unlike StartStoryModeCharSelect, closing is itself delayed by 0.2 s, and
    /// char select follows at 1.5 s.
    /// </summary>
    public void StartStoryModeHardcore()
    {
        Singleton<FlowControl>.instance.gameMode = GameModeType.SinglePlayer_StoryMode;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.StoryMode);
        Singleton<FlowControl>.instance.specialMode = SpecialModes.StoryHardcore;
        Singleton<FlowControl>.instance.hardcoreMode = true;
        Singleton<FlowControl>.instance.SetDifficulty(AIDifficultyLevel.Hard);
        Singleton<FlowControl>.instance.chosenDifficulty = AIDifficultyLevel.Hard;
        Invoke("CloseAll", .2f);
        Invoke("StoryModeCharSelect", 1.5f);
    }

    /// <summary>
    /// Wrapper so that gm.CloseAll can be scheduled by name with Invoke.
    /// </summary>
    void CloseAll()
    {
        gm.CloseAll();
    }

    /// <summary>
    /// The four special-mode starters share one sequence. Each sets the given game mode and its
    /// special mode, announces MenuStates.Single even for local versus, closes menus after 0.2 s
    /// and opens char select after 1.5 s.
    /// </summary>
    public void StartOneHit(GameModeType _gamemode)
    {
        Singleton<FlowControl>.instance.gameMode = _gamemode;
        Singleton<FlowControl>.instance.specialMode = SpecialModes.OneHitDismember;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Single);
        Invoke("CloseAll", .2f);
        Invoke("SingleplayerCharSelect", 1.5f);
    }

    /// <summary>
    /// Same sequence, using FullChaos.
    /// </summary>
    public void StartChaos(GameModeType _gamemode)
    {
        Singleton<FlowControl>.instance.gameMode = _gamemode;
        Singleton<FlowControl>.instance.specialMode = SpecialModes.FullChaos;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Single);
        Invoke("CloseAll", .2f);
        Invoke("SingleplayerCharSelect", 1.5f);
    }

    /// <summary>
    /// Same sequence, using HazardOnly.
    /// </summary>
    public void StartHazardOnly(GameModeType _gamemode)
    {
        Singleton<FlowControl>.instance.gameMode = _gamemode;
        Singleton<FlowControl>.instance.specialMode = SpecialModes.HazardOnly;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Single);
        Invoke("CloseAll", .2f);
        Invoke("SingleplayerCharSelect", 1.5f);
    }

    /// <summary>
    /// Same sequence, using SuperPhysics.
    /// </summary>
    public void StartSuperPhysics(GameModeType _gamemode)
    {
        Singleton<FlowControl>.instance.gameMode = _gamemode;
        Singleton<FlowControl>.instance.specialMode = SpecialModes.SuperPhysics;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Single);
        Invoke("CloseAll", .2f);
        Invoke("SingleplayerCharSelect", 1.5f);
    }

    /// <summary>
    /// Skips character select: it fixes both players' characters and starts a local versus match
    /// directly.
    /// </summary>
    public void QuickStartMultiplayer()
    {
        Singleton<FlowControl>.instance.gameMode = GameModeType.Multiplayer_LocalVersus;
        Singleton<FlowControl>.instance.selectedCharP1 = Characters.Jack;
        Singleton<FlowControl>.instance.selectedCharP2 = Characters.Maromba;
        Singleton<FlowControl>.instance.StartGame();
    }

    /// <summary>
    /// Same as QuickStartMultiplayer, but using the online game mode.
    /// </summary>
    public void QuickStartMultiplayerOnline()
    {
        Singleton<FlowControl>.instance.gameMode = GameModeType.Multiplayer_OnlineNormal;
        Singleton<FlowControl>.instance.selectedCharP1 = Characters.Jack;
        Singleton<FlowControl>.instance.selectedCharP2 = Characters.Maromba;
        Singleton<FlowControl>.instance.StartGame();
    }

    /// <summary>
    /// Same fixed characters, but against the AI.
    /// </summary>
    public void QuickStartSingleplayer()
    {
        Singleton<FlowControl>.instance.gameMode = GameModeType.SinglePlayer_IA;
        Singleton<FlowControl>.instance.selectedCharP1 = Characters.Jack;
        Singleton<FlowControl>.instance.selectedCharP2 = Characters.Maromba;
        Singleton<FlowControl>.instance.StartGame();
    }

    /// <summary>
    /// Defers OpenHowToPlay by 1 s. SelectOption also sets selected, so input stays locked during
    /// the wait.
    /// </summary>
    public void StartHowToPlay()
    {
        Invoke("OpenHowToPlay", 1f);
    }

    /// <summary>
    /// Changes screen first and announces the new state afterwards, the reverse of most starters
    /// here.
    /// </summary>
    public void OpenHowToPlay()
    {
        gm.GoToHowToPlay();
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.HowToPlay);
    }

    /// <summary>
    /// Fires the exit event for the open submenu with its current cursor, switches to Main, and
    /// re-enters the main list at the kept navigationIndex. If called from Main, it only re-fires
    /// the enter event.
    /// </summary>
    void BackToMainMenu()
    {
        switch (menuType)
        {
            case MenuType.SubMenuSingleplayer:
                Fire_ExitScreen(subMenuNavigationIndex, subMenuSingleMultiplayerSelectables);
                break;
            case MenuType.SubMenuLocalMultiplayer:
                Fire_ExitScreen(subMenuNavigationIndex, subMenuLocalMultiplayerSelectables);
                break;
            case MenuType.SubMenuPratice:
                Fire_ExitScreen(subMenuNavigationIndex, subMenuPraticeSelectables);
                break;
            default:
                break;
        }
        menuType = MenuType.Main;
        Fire_EnterScreen(navigationIndex, mainMenuSelectables);
    }

    /// <summary>
    /// Each submenu entry resets the shared cursor, so a submenu always opens at index 0.
    /// </summary>
    void SubMenuPratice()
    {
        menuType = MenuType.SubMenuPratice;
        subMenuNavigationIndex = 0;
        Fire_OnEnterSubMenu(subMenuNavigationIndex, menuType);
    }

    void SubMenuSingle()
    {
        menuType = MenuType.SubMenuSingleplayer;
        subMenuNavigationIndex = 0;
        Fire_OnEnterSubMenu(subMenuNavigationIndex, menuType);
    }

    void SubMenuLocalMultiplayer()
    {
        menuType = MenuType.SubMenuLocalMultiplayer;
        subMenuNavigationIndex = 0;
        Fire_OnEnterSubMenu(subMenuNavigationIndex, menuType);
    }

    /// <summary>
    /// Sets local versus with no special mode, closes menus at once, and opens char select after
    /// 1.5 s.
    /// </summary>
    public void StartMultiplayerCharSelect()
    {
        Singleton<FlowControl>.instance.gameMode = GameModeType.Multiplayer_LocalVersus;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Versus);
        Singleton<FlowControl>.instance.specialMode = SpecialModes.None;
        gm.CloseAll();
        Invoke("MultiplayerCharSelect", 1.5f);
    }

    /// <summary>
    /// MultiplayerCharSelect, SingleplayerCharSelect and StoryModeCharSelect have the same body;
    /// the game mode set beforehand is what tells them apart. Setting Main means a later re-enable
    /// starts on the main list.
    /// </summary>
    void MultiplayerCharSelect()
    {
        menuType = MenuType.Main;
        gm.GoToCharSelect();
    }

    public void StartSingleplayerCharSelect()
    {
        Singleton<FlowControl>.instance.gameMode = GameModeType.SinglePlayer_IA;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Single);
        Singleton<FlowControl>.instance.specialMode = SpecialModes.None;
        gm.CloseAll();
        Invoke("SingleplayerCharSelect", 1.5f);
    }

    void SingleplayerCharSelect()
    {
        menuType = MenuType.Main;
        gm.GoToCharSelect();
    }

    /// <summary>
    /// Clears hardcoreMode, which StartStoryModeHardcore may have left set.
    /// </summary>
    public void StartStoryModeCharSelect()
    {
        Singleton<FlowControl>.instance.gameMode = GameModeType.SinglePlayer_StoryMode;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.StoryMode);
        Singleton<FlowControl>.instance.specialMode = SpecialModes.None;
        Singleton<FlowControl>.instance.hardcoreMode = false;
        gm.CloseAll();
        Invoke("StoryModeCharSelect", 1.5f);
    }

    void StoryModeCharSelect()
    {
        menuType = MenuType.Main;
        gm.GoToCharSelect();
    }

    /// <summary>
    /// Wrapper so the FlowControl call can be scheduled by name.
    /// </summary>
    void GoToExtras()
    {
        Singleton<FlowControl>.instance.GoToExtras();
    }

    /// <summary>
    /// The 1 s Invoke is scheduled before CloseAll runs but fires afterwards, so settings open
    /// after the menus close.
    /// </summary>
    void GoToMenuSettings()
    {
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Options);
        Invoke("MenuSettings", 1f);
        gm.CloseAll();
    }

    void MenuSettings()
    {
        gm.GoToMenuSettings();
    }

    /// <summary>
    /// Same path as StartMultiplayerCharSelect, but with the online game mode.
    /// </summary>
    public void StartMultiplayerOnlineFromMatchMaking()
    {
        Singleton<FlowControl>.instance.gameMode = GameModeType.Multiplayer_OnlineNormal;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Versus);
        Singleton<FlowControl>.instance.specialMode = SpecialModes.None;
        gm.CloseAll();
        Invoke("MultiplayerCharSelect", 1.5f);
    }

    void OnlineSubMenu()
    {
        gm.GoToOnlineSubMenu();
    }

    /// <summary>
    /// Reached with selected left false, so the menu can still read input during the 1 s wait.
    /// </summary>
    public void StartOnlineSubMenu()
    {
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Online);
        gm.CloseAll();
        Invoke("OnlineSubMenu", 1f);
    }

    /// <summary>
    /// Both tutorial entries share this path and differ only in tutorialSection. subTutorialSection
    /// is 1 in both.
    /// </summary>
    void GoToTutorial()
    {
        Singleton<FlowControl>.instance.tutorialSection = 8;
        Singleton<FlowControl>.instance.subTutorialSection = 1;
        Singleton<FlowControl>.instance.StartGameTutorial();
    }

    void GoToAdvancedTutorial()
    {
        Singleton<FlowControl>.instance.tutorialSection = 7;
        Singleton<FlowControl>.instance.subTutorialSection = 1;
        Singleton<FlowControl>.instance.StartGameTutorial();
    }

    /// <summary>
    /// Practice mode announces MenuStates.Versus and opens char select after 1.1 s.
    /// </summary>
    void GoToCharSelectTraining()
    {
        Singleton<FlowControl>.instance.gameMode = GameModeType.SinglePlayer_Pratice;
        Singleton<FlowControl>.instance.specialMode = SpecialModes.None;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Versus);

        Invoke("SingleplayerCharSelect", 1.1f);
        gm.CloseAll();
    }

    #endregion

    #region Event Methods

    /// <summary>
    /// Every Fire method checks for null first, because raising an event with no subscribers would
    /// throw NullReferenceException.
    /// </summary>
    public void Fire_ChangeDescription(string _id)
    {
        if (OnDescriptionChange != null)
        {
            OnDescriptionChange(_id);
        }
    }

    public void Fire_ChangeSelected(int _index, MainMenuSelectables[] _list)
    {
        if (OnChangeSelected != null)
        {
            OnChangeSelected(_index, _list);
        }
    }

    public void Fire_SelectButton(int _index, MainMenuSelectables _selectable)
    {
        if (OnSelectButton != null)
        {
            OnSelectButton(_index, _selectable);
        }
    }

    public void Fire_EnterScreen(int _index, MainMenuSelectables[] _list)
    {
        if (OnEnterScreen != null)
        {
            OnEnterScreen(_index, _list);
        }
    }

    public void Fire_ExitScreen(int _index, MainMenuSelectables[] _list)
    {
        if (OnExitScreen != null)
        {
            OnExitScreen(_index, _list);
        }
    }

    public void Fire_OnExitCall()
    {
        if (OnExitCall != null)
        {
            OnExitCall();
        }
    }

    public void Fire_OnClosePopupCall()
    {
        if (OnClosePopupCall != null)
        {
            OnClosePopupCall();
        }
    }

    public void Fire_OnCloseAllSubMenus()
    {
        if (OnCloseAllSubMenus != null)
        {
            OnCloseAllSubMenus();
        }
    }

    public void Fire_OnEnterSubMenu(int _index, MenuType _menuType)
    {
        if (OnEnterSubMenu != null)
        {
            OnEnterSubMenu(_index, _menuType);
        }
    }

    #endregion


    /// <summary>
    /// Same pattern as GoToMenuSettings: announce the state, schedule Warmup by name, then close
    /// menus.
    /// </summary>
    void GoToWarmupSubMenu()
    {
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Warmup);
        Invoke("Warmup", 1f);
        gm.CloseAll();
    }

    void Warmup()
    {
        gm.GoToWarmupSubMenu();
    }

    /// <summary>
    /// Announces the state, closes menus at once, and opens spin-off selection after 1 s.
    /// </summary>
    public void StartSpinOffsSelect()
    {
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.SpinOff);
        gm.CloseAll();
        Invoke("SpinOffsSelect", 1f);
    }

    void SpinOffsSelect()
    {
        gm.GoToSpinOffSelect();
    }
}
