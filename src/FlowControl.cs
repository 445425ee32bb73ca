using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The game's state across scenes: mode, selection, difficulty, stage and hazards, tutorial and
/// story progress, and the saved data (seen game modes, unlocks, money).
/// </summary>
public class FlowControl : Singleton<FlowControl>
{
    public static FlowControl Instance { get { return instance; } }

    public string gameVersion = "1.0";

    public string wishlistURL = "https://store.steampowered.com/";

    public GameModeType gameMode = GameModeType.SinglePlayer_IA;
    public SpecialModes specialMode = SpecialModes.None;

    public bool introPassed;
    public bool hardcoreMode;
    public bool multiplayerTransition;

    public Characters selectedCharP1;
    public Characters selectedCharP2;
    public int[] selectedAltColor = new int[2] { -1, -1 };

    public Stages selectedStage = Stages.LastResort;
    public HazardLevel hazardLevel = HazardLevel.Medium;
    public bool intervention;

    public int tutorialSection;
    public int subTutorialSection;

    /// <summary>
    /// Story mode fights every other character once, in Characters order, on these stages in turn.
    /// </summary>
    public Stages[] storyModeStages = new Stages[] { Stages.LastResort, Stages.Goryland, Stages.VIPGig, Stages.CrimsonStreet, Stages.WinterHouse };
    public Characters[] storyModeOpponents = new Characters[0];
    public int storyModeSection;
    bool storyModeFightWon;

    AIDifficultyLevel difficulty = AIDifficultyLevel.Normal;

    GutsPlayerManager playerManager;

    public delegate void MenuStateEvent(MenuStates _state);
    public event MenuStateEvent OnNewState;
    public event MenuStateEvent OnExitState;

    protected override void Awake()
    {
        base.Awake();
        playerManager = GetComponent<GutsPlayerManager>();
        if (instance == this)
        {
            SceneManager.sceneLoaded += SignAnalytics;
            SceneManager.sceneLoaded += SceneLoaded;
        }
    }

    void OnDestroy()
    {
        SceneManager.sceneLoaded -= SignAnalytics;
        SceneManager.sceneLoaded -= SceneLoaded;
    }

    /// <summary>
    /// The analytics that live with FlowControl listen to the managers of each scene that loads.
    /// </summary>
    void SignAnalytics(Scene _scene, LoadSceneMode _mode)
    {
        GetComponent<GutsAnalytics>().SignEvents();
    }

    /// <summary>
    /// In a gameplay scene FlowControl hears who wins the fight. Any other scene once the intro has
    /// passed (the menu after a fight or after an online match): with no end screen, the return
    /// state is ReturnMenu.
    /// </summary>
    void SceneLoaded(Scene _scene, LoadSceneMode _mode)
    {
        UFE ufe = FindObjectOfType<UFE>();
        if (ufe != null)
        {
            ufe.OnGameEnds += FightEnds;
        }
        else if (introPassed)
        {
            FireOnNewState(MenuStates.ReturnMenu);
        }
    }

    /// <summary>
    /// Player 1 winning the last story fight completes story mode with that character.
    /// </summary>
    void FightEnds(GutsCharacterInfo _winner, GutsCharacterInfo _loser)
    {
        storyModeFightWon = _winner.playerNum == 1;
        if (storyModeFightWon && gameMode == GameModeType.SinglePlayer_StoryMode && endingStoryMode)
        {
            PlayerPrefs.SetInt("storyModeCompleted_" + selectedCharP1, 1);
            PlayerPrefs.Save();
        }
    }

    public GutsPlayerManager gutsPlayerManager
    {
        get { return playerManager; }
    }

    public bool IsMultiplayerMode
    {
        get { return GetGeneralGameType() == GeneralGameType.Online; }
    }

    public GeneralGameType GetGeneralGameType()
    {
        switch (gameMode)
        {
            case GameModeType.Multiplayer_LocalVersus:
                return GeneralGameType.LocalVersus;
            case GameModeType.Multiplayer_OnlineNormal:
            case GameModeType.Multiplayer_OnlineRanked:
                return GeneralGameType.Online;
            default:
                return GeneralGameType.SinglePlayer;
        }
    }

    #region Menu states

    public void FireOnNewState(MenuStates _state)
    {
        if (OnNewState != null)
        {
            OnNewState(_state);
        }
    }

    public void FireOnExitState(MenuStates _state)
    {
        if (OnExitState != null)
        {
            OnExitState(_state);
        }
    }

    #endregion

    #region Difficulty

    /// <summary>
    /// One setting under four names: the live AI difficulty and the stored choice are the same value.
    /// </summary>
    public AIDifficultyLevel chosenDifficulty
    {
        get { return difficulty; }
        set { difficulty = value; }
    }

    public void SetDifficulty(AIDifficultyLevel _difficulty)
    {
        difficulty = _difficulty;
    }

    public void SetAIDifficulty(AIDifficultyLevel _difficulty)
    {
        difficulty = _difficulty;
    }

    public AIDifficultyLevel GetDifficulty()
    {
        return difficulty;
    }

    #endregion

    #region Saved data

    /// <summary>
    /// The id that UI_MainMenuItem.CheckIsNew builds for a game mode and special mode.
    /// </summary>
    string NewGameModeId(GameModeType _gamemode, SpecialModes _special)
    {
        string id = "newgamemode";
        switch (_gamemode)
        {
            case GameModeType.SinglePlayer_IA:
                id += "_singlePlayer";
                break;
            case GameModeType.Multiplayer_LocalVersus:
                id += "_multiPlayer";
                break;
        }
        switch (_special)
        {
            case SpecialModes.HazardOnly:
                id += "_HazardOnly";
                break;
            case SpecialModes.SuperPhysics:
                id += "_SuperPhysics";
                break;
            case SpecialModes.StoryHardcore:
                id += "_StoryHardcore";
                break;
        }
        return id;
    }

    /// <summary>
    /// True once the game mode has been seen (highlighted) and saved.
    /// </summary>
    public bool GetIsNewGameMode(GameModeType _gamemode, SpecialModes _special)
    {
        return PlayerPrefs.GetInt(NewGameModeId(_gamemode, _special), 0) == 1;
    }

    public void SetIsNewGameMode(string _id, bool _value, GameModeType _gamemode, SpecialModes _special)
    {
        PlayerPrefs.SetInt(_id, _value ? 1 : 0);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Whether the item with this in-app id was unlocked (bought) and saved.
    /// </summary>
    public bool GetUnlockableData(string _inappID)
    {
        return PlayerPrefs.GetInt("unlockable_" + _inappID, 0) == 1;
    }

    public void SetUnlockableData(string _inappID, bool _unlocked)
    {
        PlayerPrefs.SetInt("unlockable_" + _inappID, _unlocked ? 1 : 0);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The saved in-game money.
    /// </summary>
    public int money
    {
        get { return PlayerPrefs.GetInt("money", 0); }
        set
        {
            PlayerPrefs.SetInt("money", value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// The hazard-indicator option of the settings screen, as saved.
    /// </summary>
    public bool GetHazardIndicator()
    {
        return SettingsManager.GetValue(SettingsOption.HazardIndicator) == 1;
    }

    #endregion

    #region Scenes

    public void ChangeGameplayScene(Stages _stage)
    {
        selectedStage = _stage;
    }

    /// <summary>
    /// Each stage is its own gameplay scene, named after the stage.
    /// </summary>
    public void StartGame()
    {
        SceneManager.LoadScene(selectedStage.ToString());
    }

    public void StartGameTutorial()
    {
        gameMode = GameModeType.SinglePlayer_Tutorial;
        selectedStage = Stages.TutorialStage;
        StartGame();
    }

    public void ResetStoryModeProgress()
    {
        storyModeSection = 0;
    }

    /// <summary>
    /// The opponents are every other character, in Characters order.
    /// </summary>
    public void SetupStoryMode()
    {
        List<Characters> opponents = new List<Characters>();
        for (Characters c = Characters.Jack; c < Characters.Random; c++)
        {
            if (c != selectedCharP1)
            {
                opponents.Add(c);
            }
        }
        storyModeOpponents = opponents.ToArray();
    }

    public bool endingStoryMode
    {
        get { return storyModeSection >= storyModeOpponents.Length - 1; }
    }

    public void StartGameStoryMode()
    {
        storyModeFightWon = false;
        selectedCharP2 = storyModeOpponents[storyModeSection];
        selectedStage = storyModeStages[storyModeSection % storyModeStages.Length];
        StartGame();
    }

    /// <summary>
    /// The end screen's Continue in story mode: the next opponent's fight, once player 1 has won
    /// the one that just ended.
    /// </summary>
    public void ContinueStoryMode()
    {
        if (gameMode == GameModeType.SinglePlayer_StoryMode && storyModeFightWon && !endingStoryMode)
        {
            storyModeSection++;
            StartGameStoryMode();
        }
    }

    public void GoToExtras()
    {
        SceneManager.LoadScene("Extras");
    }

    public void OpenSteamWishlist()
    {
        Application.OpenURL(wishlistURL);
    }

    #endregion
}
