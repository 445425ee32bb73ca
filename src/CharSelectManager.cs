/*
 * Runs the character-select screen for local versus, online, vs-AI, practice and story modes.
 * FixedUpdate drives each step. CheckPlayersEntered fires enter and exit events as controllers
 * join or leave. CheckNavigation moves each slot's cursor over charSelectSelectables and cycles
 * skin colours. CheckConfirmation locks or unlocks picks, and CheckIfReady counts readyTimer down
 * once the needed slots are ready and then schedules the next screen. Cursor, colour and ready
 * state live in per-slot arrays and flags shared by all of these, and every visual or audio
 * reaction goes out through the events; in online modes local moves and picks are sent as network
 * messages and remote ones arrive through the public networking methods.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CharSelectManager : NavegationManager
{
	// Delegates
	public delegate void CharSelectInputEvents(int player, int navigationIndex);
	public delegate void CharSelectInputEventsGoToStage();
	public delegate void CharSelectInputSelectedButtonEvent(int player, int navigationIndex, Characters chars);
	public delegate void MainMenuEvent();
    public delegate void CharSelectDataEvents(int player, GutsCharacterInfo charInfo, int navigationIndex);
    public delegate void CharSelectChangeDifficulty(AIDifficultyLevel difficulty);
    /// <summary>
    /// When the default skin is restored this is raised with an empty name, _isAlternative false
    /// and white as the colour.
    /// </summary>
    public delegate void ChangeSkinHandler(int _player, string _skinName, bool _isAlternative, Color _skinColor);

    public event CharSelectInputEvents OnChangeSelected;
	public event CharSelectInputEvents OnChangeSelectedAudio;
	
	public event CharSelectInputSelectedButtonEvent OnSelectButton;
	public event CharSelectInputSelectedButtonEvent OnSelectAllButtons;
	public event CharSelectInputEvents OnDeselectButton;
	public event CharSelectInputEvents OnDeselectButtonAudio;

	public event CharSelectInputEvents OnEnterScreen;
	public event CharSelectInputEvents OnSetupScreen;
	public event CharSelectInputEvents OnExitScreen;
	public event CharSelectInputEvents OnReturnScreen;
	public event CharSelectInputEvents OnCloseScreen;
	public event CharSelectInputEvents OnCharPreviewEnter;
	public event CharSelectInputEventsGoToStage OnStageSelect;

	public event MainMenuEvent OnTitleChange;
	public event MainMenuEvent OnIntroJudgeNarration;
    
    /// <summary>
    /// Raised after change, enter, return and setup events with the GutsCharacterInfo stored at the
    /// same cursor index in charInfos.
    /// </summary>
    public event CharSelectDataEvents OnUpdateData;
    public event CharSelectChangeDifficulty OnChangeDifficulty;

    public event ChangeSkinHandler OnChangeSkin;

    // Variables
    public GameObject charSelectMenuGO;
    public GameObject storyCharSelectMenuGO;
    public VideoController videocontroller;

    GeneralManager gm;

	[HideInInspector]
    public bool isReadyP1;
	[HideInInspector]
    public bool isReadyP2;
	/// <summary>
	/// True while a screen transition is pending; FixedUpdate skips navigation and confirmation
	/// meanwhile. Back and ExitScreen set it, and OnEnable clears it 0.2 s later.
	/// </summary>
	bool changingScreens;

	[SerializeField]
	GameObject pressStart;

	// Private variables
	GutsPlayerManager gutsPlayerManager;

	// Toggle variable
	int storyModeDifficultyIndex;

	// Characters order in Selection Screen
	public Characters[]	charSelectSelectables;
	/// <summary>
	/// Stepped by the triggers through storyModeDifficultyIndex; its start position comes from
	/// GetDifficultyIndex, so entries 0, 1 and 2 should line up with Easy, Normal and Hard for
	/// stepping to begin at the current level.
	/// </summary>
	public AIDifficultyLevel[] storyModeDifficultySelectables;

	// Navigation array
	int[]				navigationIndex = new int[2];
	/// <summary>
	/// Per-slot colour index into the cursor character's skinsInfos colours, where -1 means the
	/// default skin; navigationIndex above holds each slot's cursor.
	/// </summary>
	int[]				colorIndex = new int[2] { -1, -1 };

	// Entrance variables
	bool				player1Entered = false;
	/// <summary>
	/// Whether each slot has already had its enter events fired; CheckPlayersEntered compares these
	/// with the live controller state so enter and exit events fire once per change rather than
	/// every step.
	/// </summary>
	bool				player2Entered = false;

	// UI Status
	public UIState P1UIState;
	public UIState P2UIState;

	// Ready/Push Start Timer
	public float	readyTimerMax;
	/// <summary>
	/// Counts down from readyTimerMax while the required slots are ready; CheckIfReady resets it
	/// whenever readiness drops.
	/// </summary>
	float			readyTimer;

	// Character Information
	CharInfoManager charInfoManager;
	/// <summary>
	/// Parallel to charSelectSelectables: charInfos[i] describes charSelectSelectables[i], or is
	/// null if no CharInfoManager entry matched.
	/// </summary>
	GutsCharacterInfo[] charInfos;

	/// <summary>
	/// Set only in OnEnable when a second controller is already present, and it picks which event
	/// order CheckPlayersEntered uses when slot 1 enters.
	/// </summary>
	bool p2StartEnable = false;
	bool stopSending = false;
	/// <summary>
	/// Kept as a field so the repeating SendCharSelMessage resend always sends the most recently
	/// built message.
	/// </summary>
	CharSelectionMessage charMsg;

	/// <summary>
	/// Last values accepted from the remote side; ChangeCharacterFromNetworking drops repeats of
	/// these. Both start at 0.
	/// </summary>
	int lastNavigationIndexFromNetworking = 0;
	int lastColorIndexFromNetworking = 0;

	/// <summary>
	/// Runs before OnEnable on this object, so charInfos is built before OnEnable fires events that
	/// index into it.
	/// </summary>
	void Awake()
	{
        gm = FindObjectOfType<GeneralManager>();
        gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
        
        charInfoManager = FindObjectOfType<CharInfoManager>();
		SetupCharInfos();
	}

	void OnEnable()
	{		
		// Each visit starts both slots on the default skin. With colorIndex at -1, ChangeSkin only
		// clears selectedAltColor and fires the default-skin event, so the 0 index argument is not
		// read.
		colorIndex[0] = -1;
		colorIndex[1] = -1;
		
		FlowControl.Instance.selectedAltColor[0] = colorIndex[0];
		FlowControl.Instance.selectedAltColor[1] = colorIndex[1];
		
		ChangeSkin(0, 0);
		ChangeSkin(0, 1);

		// Neither slot ready: clear the stored picks and run Setup after 0.1 s. Both ready: clear
		// the flags and run Return after 0.1 s, which re-announces each slot's cursor. Exactly one
		// ready slot matches neither branch.
		if (!isReadyP1 && !isReadyP2) 
		{
			Singleton<FlowControl>.instance.selectedCharP1 = Characters.None;
			Singleton<FlowControl>.instance.selectedCharP2 = Characters.None;

			print("SetupSetupSetupSetup");

            Invoke("Setup", 0.1f);
		}
		else if (isReadyP1 && isReadyP2)
		{
			isReadyP1 = false;
			isReadyP2 = false;

            Invoke("Return", 0.1f);

            print("Returning");
        }

        // Unblocks input 0.2 s in, after the delayed Setup or Return above has run.
        Invoke("ChangingScreensDisable", 0.2f);

		readyTimer = readyTimerMax;

		Fire_ChangeTitle();

		// Story mode shows its own menu object and starts slot 0 on the first entry; every other
		// mode shows charSelectMenuGO.
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			navigationIndex[0] = 0;

			Fire_EnterScreen(0, navigationIndex[0]);
			Fire_OnIntroJudgeNarration();
			Fire_CharPreviewEnter(0, navigationIndex[0]);

			storyCharSelectMenuGO.SetActive(true);
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA || Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Pratice)
		{
			charSelectMenuGO.SetActive(true);
			Fire_CharPreviewEnter(0, navigationIndex[0]);
			Fire_OnIntroJudgeNarration();
		}
        else
		{
			charSelectMenuGO.SetActive(true);

			if (gutsPlayerManager.hasPlayer01)
			{
				Fire_CharPreviewEnter(0, navigationIndex[0]);
			}

			// Recording that slot 1 was present at enable makes its later entry in
			// CheckPlayersEntered use the full enter, preview and skin path.
			if (gutsPlayerManager.hasPlayer02)
			{
				Fire_CharPreviewEnter(1, navigationIndex[1]);
				p2StartEnable = true;
			}

			Fire_OnIntroJudgeNarration();
		}

        // Only vs-AI and non-hardcore story mode expose difficulty, so the index used by the
        // trigger stepping in Navigate is seeded here from the stored difficulty.
        if (FlowControl.Instance.gameMode == GameModeType.SinglePlayer_IA || (FlowControl.Instance.gameMode == GameModeType.SinglePlayer_StoryMode && !FlowControl.Instance.hardcoreMode))
        {
            FireOnChangeDifficulty(FlowControl.Instance.GetDifficulty());
            storyModeDifficultyIndex = GetDifficultyIndex(FlowControl.Instance.GetDifficulty());
        }

		if (Singleton<FlowControl>.instance.IsMultiplayerMode)
		{
            // Online modes push the current cursor state to the other side as soon as the screen
            // opens.
            NetworkingClientMessageController.Instance.SendCurrentNavigation();
        }
    }

	int GetDifficultyIndex(AIDifficultyLevel _diff)
	{
		int index = 0;

		switch (_diff)
		{
		case AIDifficultyLevel.Easy:
			index = 0;
			break;
		case AIDifficultyLevel.Normal:
			index = 1;
			break;
		case AIDifficultyLevel.Hard:
			index = 2;
			break;
		}

		return index;
	}

	void OnDisable()
	{
		// Hides whichever menu object OnEnable showed for the current mode; the null checks cover
		// the objects being gone already.
		if (FlowControl.Instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			if (storyCharSelectMenuGO != null) storyCharSelectMenuGO.SetActive(false);
		}
		else
		{
			if (charSelectMenuGO != null) charSelectMenuGO.SetActive(false);
		}
	}

	void FixedUpdate()
	{
		// Entry is checked on every step, even mid-transition. Input is ignored while
		// changingScreens is set, but the ready countdown keeps running.
		CheckPlayersEntered();

		if (!changingScreens)
		{
			CheckNavigation();
			CheckConfirmation();
		}
		
		CheckIfReady();
	}
	
	void ChangingScreensDisable()
	{
		changingScreens = false;
	}
	
	// Setup the screen -> Starting variables
	void Setup()
	{
		// Outside story mode slot 0 starts on the first entry and slot 1 on the last, e.g. 0 and
		// 10 for eleven entries; only slots already entered get setup events and a skin refresh.
		// Story mode has one slot and always fires its enter and preview events.
		if (Singleton<FlowControl>.instance.gameMode != GameModeType.SinglePlayer_StoryMode)
		{
			navigationIndex[0] = 0;
			navigationIndex[1] = charSelectSelectables.Length - 1;
			
			if (player1Entered) 
			{
				Fire_CharPreviewEnter(0, navigationIndex[0]);
				Fire_SetupScreen(0, navigationIndex[0]);
				ChangeSkin(navigationIndex[0], 0);
			}

			if (player2Entered) 
			{
				Fire_CharPreviewEnter(1, navigationIndex[1]);
				Fire_SetupScreen(1, navigationIndex[1]);
				ChangeSkin(navigationIndex[1], 1);
			}
		}
		else
		{
			navigationIndex[0] = 0;

			Fire_EnterScreen(0, navigationIndex[0]);
			Fire_CharPreviewEnter(0, navigationIndex[0]);
			
			if (player1Entered) 
			{
				Fire_SetupScreen(0, navigationIndex[0]);
				ChangeSkin(navigationIndex[0], 0);
			}
		}
	}

	void SetupCharInfos()
	{
		// Builds charInfos by matching each info's characterID against every selectable. An entry
		// with no match stays null, and if two infos share an ID the later one wins. Without a
		// CharInfoManager charInfos stays null, and every Fire_ method that indexes it would then
		// fail.
		if (charInfoManager != null)
		{
			charInfos = new GutsCharacterInfo[charSelectSelectables.Length];

			for (int i = 0; i < charInfoManager.characterInfos.Length; i++) 
			{
				for (int j = 0; j < charSelectSelectables.Length; j++) 
				{
					if (charInfoManager.characterInfos[i].characterID == charSelectSelectables[j])
					{
						charInfos[j] = charInfoManager.characterInfos[i];
					}
				}
			}
		}
	}

	void Return()
	{
		// Re-fires the return event, and with it the data update, for both slots at their kept
		// cursor positions.
		Fire_ReturnScreen(0, navigationIndex[0]);
		Fire_ReturnScreen(1, navigationIndex[1]);
	}

	// Check if players are Entered
	void CheckPlayersEntered()
	{
        // Fired on every fixed step regardless of mode.
        videocontroller.telaoAnim.SetTrigger("telao_dissolve_force");

		// Local versus: each controller's presence toggles its own slot, firing enter on join and
		// exit on leave.
		if (FlowControl.Instance.gameMode == GameModeType.Multiplayer_LocalVersus)
		{
			if (gutsPlayerManager.hasPlayer01 && !player1Entered) 
			{
				Fire_EnterScreen(0, navigationIndex[0]);
				Fire_CharPreviewEnter(0, navigationIndex[0]);
				ChangeSkin(navigationIndex[0], 0);
				
				player1Entered = true;
			}
			else if (!gutsPlayerManager.hasPlayer01 && player1Entered) 
			{
				Fire_ExitScreen(0, navigationIndex[0]);
				
				player1Entered = false;
			}
			
			if (gutsPlayerManager.hasPlayer02 && !player2Entered) 
			{
				// Slot 1 always enters on the last entry. Without p2StartEnable it sends its data
				// first, then preview before enter; otherwise enter, preview and skin in the usual
				// order.
				navigationIndex[1] = charSelectSelectables.Length - 1;
				
				if (!p2StartEnable)
				{
					Fire_UpdateData(1, charInfos[navigationIndex[1]], 1); // Get Stats
					FirePreviewEnterDelay();
				}
				else
				{
					Fire_EnterScreen(1, navigationIndex[1]);
					Fire_CharPreviewEnter(1, navigationIndex[1]);
					ChangeSkin(navigationIndex[1], 1);
				}
				
				player2Entered = true;
			}
			else if (!gutsPlayerManager.hasPlayer02 && player2Entered) 
			{
				Fire_ExitScreen(1, navigationIndex[1]);
				
				player2Entered = false;
			}
		}
		else if (FlowControl.Instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.Instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
		{
			int playerIndex = MatchmakingController.Instance.isClient ? 1 : 0;
			
			// Online, both slots follow slot 0's controller presence: when it appears slot 1 is
			// forced onto the last entry and entered as well, and when it leaves both slots exit.
			// No skin events fire on this path.
			if (gutsPlayerManager.hasPlayer01 && !player1Entered) 
			{	
				Fire_EnterScreen(0, navigationIndex[0]);
				Fire_CharPreviewEnter(0, navigationIndex[0]);					
				
				player1Entered = true;
				
				// forcing player2
				navigationIndex[1] = charSelectSelectables.Length - 1;
				
				if (!p2StartEnable)
				{
					Fire_UpdateData(1, charInfos[navigationIndex[1]], 1); // Get Stats
					FirePreviewEnterDelay();
				}
				else
				{
					Fire_EnterScreen(1, navigationIndex[1]);
					Fire_CharPreviewEnter(1, navigationIndex[1]);
				}
				
				player2Entered = true;
			}
			else if (!gutsPlayerManager.hasPlayer01 && player1Entered) 
			{
				Fire_ExitScreen(0, navigationIndex[0]);
				
				player1Entered = false;
				
				Fire_ExitScreen(1, navigationIndex[1]);
				
				player2Entered = false;
			}
		}
		else if (FlowControl.Instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.Instance.gameMode == GameModeType.SinglePlayer_Pratice)
		{
			if (gutsPlayerManager.hasPlayer01 && !player1Entered) 
			{
				Fire_EnterScreen(0, navigationIndex[0]);
				Fire_CharPreviewEnter(0, navigationIndex[0]);
				ChangeSkin(navigationIndex[0], 0);
				
				player1Entered = true;
			}
			else if (!gutsPlayerManager.hasPlayer01 && player1Entered) 
			{
				Fire_ExitScreen(0, navigationIndex[0]);
				
				player1Entered = false;
			}
			
			// The opponent slot appears on the last entry once slot 0 has locked a pick, and exits
			// again when that pick is cancelled.
			if (isReadyP1 && !player2Entered) 
			{
				// forcing player2
				navigationIndex[1] = charSelectSelectables.Length - 1;
				
				Fire_EnterScreen(1, navigationIndex[1]);
				Fire_CharPreviewEnter(1, navigationIndex[1]);
				ChangeSkin(navigationIndex[1], 1);
				
				player2Entered = true;
			}
			else if (!isReadyP1 && player2Entered) 
			{
				Fire_ExitScreen(1, navigationIndex[1]);
				
				player2Entered = false;
			}
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			// Story mode has a single slot tied to the first controller.
			if (gutsPlayerManager.hasPlayer01 && !player1Entered) 
			{
				Fire_EnterScreen(0, navigationIndex[0]);
				Fire_CharPreviewEnter(0, navigationIndex[0]);
				
				player1Entered = true;
			}
			else if (!gutsPlayerManager.hasPlayer01 && player1Entered) 
			{
				Fire_ExitScreen(0, navigationIndex[0]);
				
				player1Entered = false;
			}
		}
	}
	
	void FirePreviewEnterDelay()
	{ 
		Fire_CharPreviewEnter(1, navigationIndex[1]);
		Fire_EnterScreen(1, navigationIndex[1]);
	}

	// Check if the player wants to navigate
	void CheckNavigation()
	{
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus)
		{
			// Each controller drives its own slot, and only while that slot is unlocked and its UI
			// state is CharacterSelect.
			if (gutsPlayerManager.hasPlayer01 && !isReadyP1 && P1UIState == UIState.CharacterSelect) 
			{
				Navigate(0, 0);
			}
			
			if (gutsPlayerManager.hasPlayer02 && !isReadyP2 && P2UIState == UIState.CharacterSelect) 
			{
				Navigate(1, 1);
			}
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
		{
			// Only the local slot is driven, always from controller 0, and through
			// NavigateFromNetworking so every move is also broadcast.
			if (MatchmakingController.Instance.isClient && !isReadyP2) // client = player 2
			{	
				NavigateFromNetworking(0, 1, false, true);
			}
			else if (!MatchmakingController.Instance.isClient && !isReadyP1) // host = player 1
			{
				NavigateFromNetworking(0, 0, false, true);
			}
		}
		else if (FlowControl.Instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.Instance.gameMode == GameModeType.SinglePlayer_Pratice)
		{
			// One controller drives both slots: slot 0 until it is locked, then the opponent slot
			// 1 until that is locked too; once both are locked no navigation runs.
			if (gutsPlayerManager.hasPlayer01 && P1UIState == UIState.CharacterSelect) 
			{
				if (!isReadyP1 && !isReadyP2)
				{
					Navigate(0, 0);
				}
				else if (isReadyP1 && !isReadyP2)
				{
					Navigate(0, 1);
				}
			}
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			if (gutsPlayerManager.hasPlayer01 && P1UIState == UIState.CharacterSelect && !isReadyP1) 
			{
				Navigate(0, 0);
			}
		}
	}
	
	// No character has been selected, go back to the main menu
	void Back()
	{
		// Blocks input, closes the screen and schedules the main menu 0.8 s later; in local versus
		// the second controller is removed right away.
		changingScreens = true;
		
		Fire_CloseScreen(0, navigationIndex[0]);
		
		Invoke("GoToMenu", 0.8f);
		
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus && gutsPlayerManager.players.Count == 2) 
		{
			gutsPlayerManager.RemovePlayer(gutsPlayerManager.players[1]);
		}
		
		Fire_OnDeselectButtonAudio(0, navigationIndex[0]);
	}
	
	/// <summary>
	/// The new modifier hides the inherited member of the same name; CheckConfirmation calls this
	/// version directly for non-online modes.
	/// </summary>
	new void Confirmations()
	{
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus)
		{	
			// Confirm locks a slot only while unlocked and cancel unlocks it only while locked, so
			// holding either button cannot toggle twice.
			if (gutsPlayerManager.hasPlayer01 && P1UIState == UIState.CharacterSelect) 
			{			
				if (gutsPlayerManager.players[0].ConfirmWasPressed() && !isReadyP1) 
				{
					SelectOption(0);
				}
				else if (gutsPlayerManager.players[0].CancelWasPressed() && isReadyP1) 
				{
					CancelCharSelected(0);
				}
			}
			
			if (gutsPlayerManager.hasPlayer02 && P2UIState == UIState.CharacterSelect) 
			{
				if (gutsPlayerManager.players[1].ConfirmWasPressed() && !isReadyP2) 
				{
					SelectOption(1);
				}
				else if (gutsPlayerManager.players[1].CancelWasPressed() && isReadyP2) 
				{
					CancelCharSelected(1);
				}
			}
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA || Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Pratice)
		{
			if (P1UIState == UIState.CharacterSelect)
			{
				// vs-AI and practice share controller 0 for both slots: the first confirm locks
				// slot 0, the second locks the opponent slot 1, and cancel steps back one pick,
				// releasing slot 1 first when both are locked.
				if (!isReadyP1 && !isReadyP2)
				{
					if (gutsPlayerManager.players[0].ConfirmWasPressed()) 
					{
						SelectOption(0);
					}
					else if (gutsPlayerManager.players[0].CancelWasPressed()) 
					{
						CancelCharSelected(0);
					}
				}
				else if (isReadyP1 && !isReadyP2)
				{
					if (gutsPlayerManager.players[0].ConfirmWasPressed()) 
					{
						SelectOption(1);
					}
					else if (gutsPlayerManager.players[0].CancelWasPressed()) 
					{
						CancelCharSelected(0);
					}
				}
				else if (isReadyP1 && isReadyP2)
				{
					if (gutsPlayerManager.players[0].CancelWasPressed()) 
					{
						CancelCharSelected(1);
					}
				}
			}
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			if (P1UIState == UIState.CharacterSelect)
			{
				// Story mode: confirm locks slot 0, and cancel releases it once locked.
				if (!isReadyP1)
				{
					if (gutsPlayerManager.players[0].ConfirmWasPressed()) 
					{
						SelectOption(0);
					}
					else if (gutsPlayerManager.players[0].CancelWasPressed()) 
					{
						CancelCharSelected(0);
					}
				}
				else if (isReadyP1)
				{
					if (gutsPlayerManager.players[0].CancelWasPressed()) 
					{
						CancelCharSelected(0);
					}
				}
			}
		}
	}

	// Check if the player wants to confirm their option
	void CheckConfirmation()
	{
		// Every branch reads players[0], so nothing runs until at least one controller exists.
		// Cancel with nothing locked leaves to the menu, except online where it is ignored;
		// otherwise the mode's confirmation handler runs.
		if (gutsPlayerManager.players.Count > 0)
		{
            if (!isReadyP1 && !isReadyP2 && P1UIState == UIState.CharacterSelect && gutsPlayerManager.players[0].CancelWasPressed())
            {
                if (FlowControl.Instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.Instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
                {
                    return;
                }
                else
                {
                    Back();
                }
            }
            else if (FlowControl.Instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.Instance.gameMode == GameModeType.Multiplayer_OnlineRanked) ConfirmationsMultiplayer();
			else Confirmations();
		}
	}

	// Move to stage selection
	void GoToStageSelect()
	{
        // Fires the stage state, closes every menu, then waits 1.5 s before StageSelect raises
        // OnStageSelect and opens the stage screen.
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Stage);
        gm.CloseAll();
        Invoke("StageSelect", 1.5f);
    }
	
	void StageSelect()
	{
		Fire_GoToStageSelect();
		gm.GoToStageSelect();
	}

	// Start Story Mode
	void BeginStoryMode()
	{
		// Progress is reset before setup and start so the run begins from the first step.
		Singleton<FlowControl>.instance.ResetStoryModeProgress();
		Singleton<FlowControl>.instance.SetupStoryMode();
		Singleton<FlowControl>.instance.StartGameStoryMode();
	}

	// Start Training
	void GoToTraining()
	{
		Singleton<FlowControl>.instance.ChangeGameplayScene(Stages.TroningStage);
		Singleton<FlowControl>.instance.StartGame();
	}

	// Go to Main Menu
	void GoToMenu()
	{
        // Same two-step pattern as the other exits: fire the exit state, close all menus, then
        // switch after 1 s.
        Singleton<FlowControl>.instance.FireOnExitState(MenuStates.Intro);
        gm.CloseAll();
        Invoke("Menu", 1f);
    }
	
	void Menu()
	{
		gm.GoToMenu();
    }

	void GoToSpinOff()
	{
        // Same pattern, leading to the spin-off select screen.
        Singleton<FlowControl>.instance.FireOnExitState(MenuStates.SpinOff);
        gm.CloseAll();
        Invoke("SpinOff", 1f);
    }

	void SpinOff()
	{
		gm.GoToSpinOffSelect();
    }

	void GoToWarmup()
	{
        // Same pattern, leading to the warmup submenu.
        Singleton<FlowControl>.instance.FireOnExitState(MenuStates.Warmup);
        gm.CloseAll();
        Invoke("Warmup", 1f);
    }
	
	void Warmup()
	{
		gm.GoToWarmupSubMenu();
    }

	// Check if players are ready
	void CheckIfReady()
	{
		// Versus and online need both slots locked and both UI states on CharacterSelect; any
		// other state resets the countdown to readyTimerMax.
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus || Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
		{
			if (isReadyP1 && isReadyP2 && P1UIState == UIState.CharacterSelect && P2UIState == UIState.CharacterSelect) 
			{
				// Counts down by the step time; once it has gone past zero the next step calls
				// ExitScreen and pins the timer at 0 so the exit fires only once. E.g. with
				// readyTimerMax 1 and 0.02 s steps this takes about fifty steps plus one.
				if (readyTimer > 0f)
				{
					readyTimer -= Time.deltaTime;
				}
				else if (readyTimer != 0f) 
				{
					ExitScreen();
					
					readyTimer = 0f;
				}
			}
			else if (readyTimer != readyTimerMax)
			{
				readyTimer = readyTimerMax;
			}
		}
		else if (FlowControl.Instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.Instance.gameMode == GameModeType.SinglePlayer_Pratice)
		{
			// vs-AI and practice check only slot 0's UI state, since one controller drives both
			// slots.
			if (isReadyP1 && isReadyP2 && P1UIState == UIState.CharacterSelect) 
			{
				if (readyTimer > 0f)
				{
					readyTimer -= Time.deltaTime;
				}
				else if (readyTimer != 0f) 
				{
					ExitScreen();
					
					readyTimer = 0f;
				}
			}
			else if (readyTimer != readyTimerMax)
			{
				readyTimer = readyTimerMax;
			}
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			// Story mode waits on slot 0 alone.
			if (isReadyP1 && P1UIState == UIState.CharacterSelect)
			{
				if (readyTimer > 0f)
				{
					readyTimer -= Time.deltaTime;
				}
				else if (readyTimer != 0f)
				{
					ExitScreen();
					
					readyTimer = 0f;
				}
			}
			else if (readyTimer != readyTimerMax)
			{
				readyTimer = readyTimerMax;
			}
		}
	}
	
	void ExitScreen()
	{
		// Blocks input at once, then after 1.3 s goes to stage select for versus, online, vs-AI
		// and practice, or starts story mode.
		changingScreens = true;
		
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus || Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA || Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
		{
			Invoke("GoToStageSelect", 1.3f);
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			Invoke("BeginStoryMode", 1.3f);
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Pratice)
		{
			Invoke("GoToStageSelect", 1.3f);
		}
	}

	/// <summary>
	/// controller picks whose gamepad input is read and player picks which slot moves; in vs-AI
	/// controller 0 drives slot 1. The nav flags are inherited fields and gate each direction per
	/// slot.
	/// </summary>
	public void Navigate(int controller, int player)
	{
		bool navL = false;
		bool navR = false;
		bool navU = false;
		bool navD = false;
		
		// Get Navigation values for specific player
		if (player == 0)
		{
			navL = navLeft;
			navR = navRight;
			navU = navUp;
			navD = navDown;
		} else 
		{
			navL = navLeftP2;
			navR = navRightP2;
			navU = navUpP2;
			navD = navDownP2;
		}

		// Before each move colorIndex is reset and ChangeSkin fires the default skin, so a new
		// character never keeps the old one's alternate colour.
		if (gutsPlayerManager.players[controller].NavigationWasPressed(gutsPlayerManager.players[controller].Actions.Right)) 
		{
			if (navR && navigationIndex[player] < charSelectSelectables.Length - 1) 
			{
				colorIndex[player] = -1;

				ChangeSkin(navigationIndex[player], player);
				navigationIndex[player] += 1;
				
				Fire_ChangeSelected(player, navigationIndex[player]);
				Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
				
				ResetRightDelayed(player);
			}
		}
		
		if (gutsPlayerManager.players[controller].NavigationWasPressed(gutsPlayerManager.players[controller].Actions.Left)) 
		{
			if (navL && navigationIndex[player] > 0) 
			{
				colorIndex[player] = -1;

				ChangeSkin(navigationIndex[player], player);
				navigationIndex[player] -= 1;
				
				Fire_ChangeSelected(player, navigationIndex[player]);
				Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
				
				ResetLeftDelayed(player);
			}
		}
		
		if (gutsPlayerManager.players[controller].NavigationWasPressed(gutsPlayerManager.players[controller].Actions.Up)) 
		{
			// The grid is read as rows of five: up from index 7 lands on 2, while from index 3
			// nothing happens.
			if (navU && navigationIndex[player] - 5 >= 0) 
			{
				colorIndex[player] = -1;

				ChangeSkin(navigationIndex[player], player);
				navigationIndex[player] -= 5;
				
				Fire_ChangeSelected(player, navigationIndex[player]);
				Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
				
				ResetUpDelayed(player);
			}
		}
		
		if (gutsPlayerManager.players[controller].NavigationWasPressed(gutsPlayerManager.players[controller].Actions.Down)) 
		{
			if (navD) 
			{
				// Down moves five only if that stays below the last entry, else it jumps to the
				// last entry. With eleven entries, index 4 goes to 9, and index 5 or 6 goes to 10.
				if (navigationIndex[player] + 5 < charSelectSelectables.Length - 1) 
				{
					colorIndex[player] = -1;

					ChangeSkin(navigationIndex[player], player);
					navigationIndex[player] += 5;
					
					Fire_ChangeSelected(player, navigationIndex[player]);
					Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
					
					ResetDownDelayed(player);
				}
				else 
				{
					colorIndex[player] = -1;

					ChangeSkin(navigationIndex[player], player);
					navigationIndex[player] = charSelectSelectables.Length - 1;
					
					Fire_ChangeSelected(player, navigationIndex[player]);
					Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
					
					ResetDownDelayed(player);
				}
			}
		}

		// Difficulty triggers always read the first controller, whichever controller is
		// navigating. Each step changes the level by one and clamps at both ends of
		// storyModeDifficultySelectables.
		if (FlowControl.Instance.gameMode == GameModeType.SinglePlayer_IA || (FlowControl.Instance.gameMode == GameModeType.SinglePlayer_StoryMode && !FlowControl.Instance.hardcoreMode))
		{
			if (gutsPlayerManager.players[0].Actions.RightTrigger.WasPressed)
			{
				if (storyModeDifficultyIndex < storyModeDifficultySelectables.Length - 1)
				{
					storyModeDifficultyIndex++;
					FireOnChangeDifficulty(storyModeDifficultySelectables[storyModeDifficultyIndex]);
                    ChangeDifficulty(storyModeDifficultySelectables[storyModeDifficultyIndex]);
                }
			}
			else if (gutsPlayerManager.players[0].Actions.LeftTrigger.WasPressed)
			{
				if (storyModeDifficultyIndex > 0)
				{
					storyModeDifficultyIndex--;
					FireOnChangeDifficulty(storyModeDifficultySelectables[storyModeDifficultyIndex]);
                    ChangeDifficulty(storyModeDifficultySelectables[storyModeDifficultyIndex]);
                }
			}
		}

		// Right bumper walks forward through this character's colours and stops at the first one
		// CheckSkin reports unlocked. With three colours starting at -1 it tries 0, 1, 2; if none
		// is unlocked colorIndex goes back to selectedAltColor, the last colour actually applied.
		if (gutsPlayerManager.players[controller].Actions.RightBumper.WasPressed)
		{
			// The Random entry has no skins, so colour cycling is skipped on it.
			if (charSelectSelectables[navigationIndex[player]] != Characters.Random)
			{
				bool foundColor = false;
				
				while (colorIndex[player] < charInfoManager.skinsInfos[navigationIndex[player]].colors.Count-1)
				{
					colorIndex[player]++;
					
					if (CheckSkin(navigationIndex[player], player))
					{
						foundColor = true;
						ChangeSkin(navigationIndex[player], player);
						break;
					}
				}
				
				if (!foundColor)
				{
					colorIndex[player] = FlowControl.Instance.selectedAltColor[player];
				}
			}
		}
		else if (gutsPlayerManager.players[controller].Actions.LeftBumper.WasPressed)
		{
			if (charSelectSelectables[navigationIndex[player]] != Characters.Random)
			{
				bool foundColor = false;
				
				// Left bumper walks backward; reaching -1 always succeeds and restores the default
				// skin, so this loop ends on a colour unless colorIndex was already -1.
				while (colorIndex[player] > -1)
				{
					colorIndex[player]--;
					
					if (colorIndex[player] == -1)
					{
						ChangeSkin(navigationIndex[player], player);
						foundColor = true;
						break;
					}
					
					if (CheckSkin(navigationIndex[player], player))
					{
						foundColor = true;
						ChangeSkin(navigationIndex[player], player);
						break;
					}
				}
				
				if (!foundColor)
				{
					colorIndex[player] = FlowControl.Instance.selectedAltColor[player];
				}
			}
		}
	}

	// Check if skin is available
	bool CheckSkin(int _index, int _player)
	{
		// Reads unlock data for the current colour's skinInappID. colorIndex must be 0 or more
		// here, which both bumper loops ensure before they call it.
		return FlowControl.Instance.GetUnlockableData(charInfoManager.skinsInfos[_index].colors[colorIndex[_player]].skinInappID);
	}

	// Change skin according to character
	void ChangeSkin(int _index, int _player)
	{
		// An alternate colour is stored in selectedAltColor so it carries past this screen; -1
		// clears it and fires the default skin with an empty name.
		if (colorIndex[_player] >= 0)
		{
            FlowControl.Instance.selectedAltColor[_player] = colorIndex[_player];
            FireOnChangeSkin(_player, charInfoManager.skinsInfos[_index].GetColorGrpName(colorIndex[_player]), true, charInfoManager.skinsInfos[_index].GetColor(colorIndex[_player], 3));
        }
		else if (colorIndex[_player] == -1)
		{
            Singleton<FlowControl>.instance.selectedAltColor[_player] = -1;
            FireOnChangeSkin(_player, string.Empty, false, Color.white);
        }
    }

	// Confirm character selection
	void SelectOption(int player)
	{	
		// Selecting Random (if needed)
		if (charSelectSelectables[navigationIndex[player]] == Characters.Random)
		{
			// Range with integer bounds excludes the upper one, so r is a valid index. If r lands
			// on a Random entry it becomes 0; e.g. with eleven entries and Random at 10, a roll of
			// 10 picks entry 0.
			int r = UnityEngine.Random.Range(0, charSelectSelectables.Length);

			if (charSelectSelectables[navigationIndex[player]] == charSelectSelectables[r]) 
			{
				r = 0;
			}
			
			navigationIndex[player] = r;
			
			ChangeSkin(navigationIndex[player], player);
			
			Fire_ChangeSelected(player, navigationIndex[player]);
			Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
		}
		
		
		// The all-buttons event fires before the ready flag changes and the single select event
		// after it, so listeners of each see a different ready state.
		Fire_OnSelectAllButtons(player, navigationIndex[player], charSelectSelectables[navigationIndex[player]]);
		
		if (player == 0) 
		{
			if (!isReadyP1)
			{
				Singleton<FlowControl>.instance.selectedCharP1 = charSelectSelectables[navigationIndex[player]];
				isReadyP1 = true;

				print("isReadyP1 " + isReadyP1);
			}
		}
		else if (player == 1)
		{
			if (!isReadyP2)
			{
				Singleton<FlowControl>.instance.selectedCharP2 = charSelectSelectables[navigationIndex[player]];
				isReadyP2 = true;

				print("isReadyP2 " + isReadyP2);
			}
		}

		Fire_SelectButton(player, navigationIndex[player], charSelectSelectables[navigationIndex[player]]);
	}

	// Cancel character selection
	void CancelCharSelected(int player)
	{
		// Clears the stored pick only if the slot was locked, but the deselect event fires either
		// way.
		if (player == 0) 
		{
			if (isReadyP1)
			{
				Singleton<FlowControl>.instance.selectedCharP1 = Characters.None;
				isReadyP1 = false;
			}
		}
		else if (player == 1) 
		{
			if (isReadyP2)
			{
				Singleton<FlowControl>.instance.selectedCharP2 = Characters.None;
				isReadyP2 = false;
			}
		}
		
		Fire_DeselectButton(player, navigationIndex[player]);
	}
	
	void ChangeDifficulty(AIDifficultyLevel _value)
	{
		// Writes the chosen level into FlowControl; the UI event is raised separately by the
		// caller.
		Singleton<FlowControl>.instance.SetAIDifficulty(_value);
    }

    public void FireOnChangeSkin(int _player, string _skinName, bool _isAlternative, Color _skinColor)
    {
        if (OnChangeSkin != null) OnChangeSkin(_player, _skinName, _isAlternative, _skinColor);
    }

    public void FireOnChangeDifficulty(AIDifficultyLevel difficulty)
    {
        if (OnChangeDifficulty != null) OnChangeDifficulty(difficulty);
    }

    #region Delegate functions

    public void Fire_ChangeSelected(int _player, int _index)
	{
		// Besides the selection event, this pushes charInfos for the new index through
		// OnUpdateData, which gets null for a selectable that had no matching info.
		if (OnChangeSelected != null) OnChangeSelected(_player, _index);

		Fire_UpdateData(_player, charInfos[_index], _index);
	}
	
	public void Fire_OnChangeSelectedAudio(int _player, int _index)
	{
		if (OnChangeSelectedAudio != null) OnChangeSelectedAudio(_player, _index);
	}
	
	public void Fire_SelectButton(int _player, int _index, Characters chars)
	{
		if (OnSelectButton != null) OnSelectButton(_player, _index, chars);
	}
	
	public void Fire_OnSelectAllButtons(int _player, int _index, Characters chars)
	{
		if (OnSelectAllButtons != null) OnSelectAllButtons(_player, _index, chars);
	}
	
	public void Fire_OnDeselectButtonAudio(int _player, int _index)
	{
		if (OnDeselectButtonAudio != null) OnDeselectButtonAudio(_player, _index);
	}
	
	public void Fire_DeselectButton(int _player, int _index)
	{
		if (OnDeselectButton != null) OnDeselectButton(_player, _index);
	}
	
	public void Fire_EnterScreen(int _player, int _index)
	{	
		// Entering also pushes the character's data, as do return and setup below; the preview,
		// exit and close events do not.
		if (OnEnterScreen != null) OnEnterScreen(_player, _index);
		
		Fire_UpdateData(_player, charInfos[_index], _index);
	}
	
	public void Fire_CharPreviewEnter(int _player, int _index)
	{	
		if (OnCharPreviewEnter != null) OnCharPreviewEnter(_player, _index);
	}
	
	public void Fire_GoToStageSelect()
	{
		if (OnStageSelect != null) OnStageSelect();
	}
	
	public void Fire_ExitScreen(int _player, int _index)
	{	
		if (OnExitScreen != null) OnExitScreen(_player, _index);
	}
	
	public void Fire_ReturnScreen(int _player, int _index)
	{	
		if (OnReturnScreen != null) OnReturnScreen(_player, _index);
		
		Fire_UpdateData(_player, charInfos[_index], _index);
	}
	
	public void Fire_SetupScreen(int _player, int _index)
	{	
		if (OnSetupScreen != null) OnSetupScreen(_player, _index);
		
		Fire_UpdateData(_player, charInfos[_index], _index);
	}
	
	public void Fire_CloseScreen(int _player, int _index)
	{	
		if (OnCloseScreen != null) OnCloseScreen(_player, _index);
	}
	
	public void Fire_UpdateData(int _player, GutsCharacterInfo _charInfo, int _index)
	{	
		if (OnUpdateData != null) OnUpdateData(_player, _charInfo, _index);
	}
	
	public void Fire_ChangeTitle()
	{	
		if (OnTitleChange != null) OnTitleChange();
	}

	public void Fire_OnIntroJudgeNarration()
	{	
		if (OnIntroJudgeNarration != null) OnIntroJudgeNarration();
	}
	
	#endregion

	#region Networking

	public void NavigateFromNetworking(int controller, int player, bool _random, bool isLocal, int leftAction = 0, int rightAction = 0, int upAction = 0, int downAction = 0)
	{
		// Calls from the network are dropped when they name the local slot or a slot outside 0..1,
		// so a remote message cannot move the local cursor.
		if (!isLocal)
		{
			int localPlayer = MatchmakingController.Instance.isClient ? 1 : 0;

			if (localPlayer == player || player < 0 || player >= navigationIndex.Length)
			{
				return;
			}
		}

		bool navL = false;
		bool navR = false;
		bool navU = false;
		bool navD = false;

		if (player == 0)
		{
			navL = navLeft;
			navR = navRight;
			navU = navUp;
			navD = navDown;
		} else 
		{
			navL = navLeftP2;
			navR = navRightP2;
			navU = navUpP2;
			navD = navDownP2;
		}

		// For local calls the action arguments are replaced by rounded axis values, so an axis
		// past 0.5 counts as 1. Unlike Navigate this reads the axis level rather than a press, so
		// a held direction is seen on every step and only the nav flags checked below can stop
		// repeats.
		if (isLocal)
		{
			rightAction = Mathf.RoundToInt(gutsPlayerManager.players[controller].Actions.Right.Value);
			leftAction = Mathf.RoundToInt(gutsPlayerManager.players[controller].Actions.Left.Value);
			upAction = Mathf.RoundToInt(gutsPlayerManager.players[controller].Actions.Up.Value);
			downAction = Mathf.RoundToInt(gutsPlayerManager.players[controller].Actions.Down.Value);
		}

		bool triggered = false;

		// Same moves as Navigate, with triggered recording that something changed so only real
		// changes are sent.
		if (rightAction == 1)
		{
			if (navR && navigationIndex[player] < charSelectSelectables.Length - 1) 
			{
				colorIndex[player] = -1;

				ChangeSkin(navigationIndex[player], player);
				navigationIndex[player] += 1;
				
				Fire_ChangeSelected(player, navigationIndex[player]);
				Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
				
				ResetRightDelayed(player);

				triggered = true;
			}
		}
		
		if (leftAction == 1)
		{
			if (navL && navigationIndex[player] > 0) 
			{
				colorIndex[player] = -1;

				ChangeSkin(navigationIndex[player], player);
				navigationIndex[player] -= 1;
				
				Fire_ChangeSelected(player, navigationIndex[player]);
				Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
				
				ResetLeftDelayed(player);

				triggered = true;
			}
		}
		
		if (upAction == 1)
		{
			if (navU && navigationIndex[player] - 5 >= 0) 
			{
				colorIndex[player] = -1;

				ChangeSkin(navigationIndex[player], player);
				navigationIndex[player] -= 5;
				
				Fire_ChangeSelected(player, navigationIndex[player]);
				Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
				
				ResetUpDelayed(player);

				triggered = true;
			}
		}
		
		if (downAction == 1)
		{
			if (navD) 
			{
				// Same clamp as Navigate: down goes five only while that stays below the last
				// entry, otherwise to the last entry.
				if (navigationIndex[player] + 5 < charSelectSelectables.Length - 1) 
				{
					colorIndex[player] = -1;

					ChangeSkin(navigationIndex[player], player);
					navigationIndex[player] += 5;
					
					Fire_ChangeSelected(player, navigationIndex[player]);
					Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
					
					ResetDownDelayed(player);

					triggered = true;
				}
				else 
				{
					colorIndex[player] = -1;

					ChangeSkin(navigationIndex[player], player);
					navigationIndex[player] = charSelectSelectables.Length - 1;
					
					Fire_ChangeSelected(player, navigationIndex[player]);
					Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
					
					ResetDownDelayed(player);

					triggered = true;
				}
			}
		}
		
		// Bumper colour cycling here always reads the given controller, even when the move came
		// from the network.
		if (gutsPlayerManager.players[controller].Actions.RightBumper.WasPressed && charSelectSelectables[navigationIndex[player]] != Characters.Random)
		{
			bool foundColor = false;
			
			while (colorIndex[player] < charInfoManager.skinsInfos[navigationIndex[player]].colors.Count-1)
			{
				colorIndex[player]++;
				
				if (CheckSkin(navigationIndex[player], player))
				{
					foundColor = true;
					ChangeSkin(navigationIndex[player], player);
					break;
				}
			}
			
			if (!foundColor)
			{
				colorIndex[player] = FlowControl.Instance.selectedAltColor[player];
			}

			triggered = true;
		}
		else if (gutsPlayerManager.players[controller].Actions.LeftBumper.WasPressed && charSelectSelectables[navigationIndex[player]] != Characters.Random)
		{
			bool foundColor = false;
			
			while (colorIndex[player] > -1)
			{
				colorIndex[player]--;
				
				if (colorIndex[player] == -1)
				{
					ChangeSkin(navigationIndex[player], player);
					foundColor = true;
					break;
				}
				
				if (CheckSkin(navigationIndex[player], player))
				{
					foundColor = true;
					ChangeSkin(navigationIndex[player], player);
					break;
				}
			}
			
			if (!foundColor)
			{
				colorIndex[player] = FlowControl.Instance.selectedAltColor[player];
			}

			triggered = true;
		}

		// Sends only local changes, or always when a random pick was just resolved, so the other
		// side learns the rolled index.
		if ((triggered && isLocal) || _random)
		{
			SendCharSelectMessage(controller, player, colorIndex[player], leftAction, rightAction, upAction, downAction);
		}
	}

	void SendCharSelectMessage(int controller, int player, int _colorIndex, int leftAction = 0, int rightAction = 0, int upAction = 0, int downAction = 0)
	{
		charMsg = new CharSelectionMessage();
		
		// player carries this machine's role (client 1, host 0) rather than the slot argument;
		// index carries the controller; navigationValue and colorIndex carry the resulting state.
		charMsg.player = (MatchmakingController.Instance.isClient ? 1 : 0);
		charMsg.index = controller;
		charMsg.leftAction = leftAction;
		charMsg.rightAction = rightAction;
		charMsg.upAction = upAction;
		charMsg.downAction = downAction;
		charMsg.navigationValue = navigationIndex[player];	
		charMsg.colorIndex = _colorIndex;
		
		NetworkingClientMessageController.Instance.SendCustomNetworkMessage(CustomNetworkMessageTypes.CharSelect, charMsg);

		// The resend repeats the same charMsg every 0.5 s so the other side keeps getting the
		// latest cursor and colour.
		Invoke("SendCharSelMessage", 0.5f);
	}

	void SendCharSelMessage()
	{
		// Reschedules itself after each send, so the resend keeps going for as long as this
		// component runs its Invokes.
		NetworkingClientMessageController.Instance.SendCustomNetworkMessage(CustomNetworkMessageTypes.CharSelect, charMsg);
		
		Invoke("SendCharSelMessage", 0.5f);
	}

	public void ChangeCharacterFromNetworking(int player, int navigationValue, int _colorIndex)
	{
		// Ignores messages about the local slot, and bounds-checks both the slot and the cursor
		// before touching any array.
		int localPlayer = MatchmakingController.Instance.isClient ? 1 : 0;
		
		if (localPlayer == player)
		{
			return;
		}

		if (player < 0 || player >= navigationIndex.Length || navigationValue < 0 || navigationValue >= charSelectSelectables.Length)
		{
			return;
		}
		
		// A colour change is applied straight to selectedAltColor, even when the cursor value is a
		// repeat.
		if (lastColorIndexFromNetworking != _colorIndex)
		{
			lastColorIndexFromNetworking = _colorIndex;
			FlowControl.Instance.selectedAltColor[player] = _colorIndex;
		}

		// Repeats of the last cursor value are dropped. Because the field starts at 0, a first
		// remote value of 0 leaves navigationIndex as it is.
		if (lastNavigationIndexFromNetworking == navigationValue)
		{
			return;
		}
		else
		{
			lastNavigationIndexFromNetworking = navigationValue;
		}

		navigationIndex[player] = navigationValue;
		
		Fire_ChangeSelected(player, navigationIndex[player]);
	}

	void ConfirmationsMultiplayer()
	{
		// Each machine has one local controller at players[0], which drives slot 0 on the host and
		// slot 1 on the client.
		if (!MatchmakingController.Instance.isClient) // HOST IS PLAYER 0
		{
			if (P1UIState == UIState.CharacterSelect) 
			{			
				if (gutsPlayerManager.players[0].ConfirmWasPressed() && !isReadyP1) 
				{
					SelectOptionMultiplayer(0, true);
				}
				else if (gutsPlayerManager.players[0].CancelWasPressed() && isReadyP1) 
				{
					CancelCharSelectedMultiplayer(0, true);
				}
			}
		}
		else if (MatchmakingController.Instance.isClient) // CLIENT IS PLAYER 1
		{	
			if (P2UIState == UIState.CharacterSelect) 
			{
				if (gutsPlayerManager.players[0].ConfirmWasPressed() && !isReadyP2) 
				{
					SelectOptionMultiplayer(1, true);
				}
				else if (gutsPlayerManager.players[0].CancelWasPressed() && isReadyP2) 
				{
					CancelCharSelectedMultiplayer(1, true);
				}
			}
		}
	}

	public void SelectOptionMultiplayer(int player, bool isLocal)
	{	
		int localPlayer = MatchmakingController.Instance.isClient ? 1 : 0;
		
		// Remote selects naming the local slot are ignored, and out-of-range slots are rejected
		// before indexing.
		if (!isLocal && player == localPlayer)
		{
			return;
		}

		if (player < 0 || player >= navigationIndex.Length)
		{
			return;
		}
		
		if (isLocal)
		{	
			// Selecting Random (if needed)
			if (charSelectSelectables[navigationIndex[player]] == Characters.Random)
			{			
				if (MatchmakingController.Instance.isClient)
				{
					int r = UnityEngine.Random.Range(0, charSelectSelectables.Length);
					
					if (charSelectSelectables[navigationIndex[player]] == charSelectSelectables[r]) 
					{
						r = 0;
					}
					
					navigationIndex[player] = r;
					
					Fire_ChangeSelected(player, navigationIndex[player]);
					Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
					
					NavigateFromNetworking(0, 1, true, true);
				}
				else if (!MatchmakingController.Instance.isClient)
				{
					int r = UnityEngine.Random.Range(0, charSelectSelectables.Length);
					
					if (charSelectSelectables[navigationIndex[player]] == charSelectSelectables[r]) 
					{
						r = 0;
					}
					
					navigationIndex[player] = r;
					
					Fire_ChangeSelected(player, navigationIndex[player]);
					Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
					
					NavigateFromNetworking(0, 0, true, true);
				}
			}
			
			Fire_OnSelectAllButtons(player, navigationIndex[player], charSelectSelectables[navigationIndex[player]]);
		}
		
		// A slot that is already locked returns here, so a repeated select sends no second
		// CharChoose message and fires no second select event.
		if (player == 0)
		{
			if (!isReadyP1)
			{
				Singleton<FlowControl>.instance.selectedCharP1 = charSelectSelectables[navigationIndex[player]];
				isReadyP1 = true;
			}
			else return;
		}
		else if (player == 1) 
		{
			if (!isReadyP2)
			{
				Singleton<FlowControl>.instance.selectedCharP2 = charSelectSelectables[navigationIndex[player]];
				isReadyP2 = true;
			}
			else return;
		}

		if (isLocal)
		{
			// The CharChoose message tells the other side this slot is now locked; the remote side
			// applies it through this same method with isLocal false.
			CharChooseMessage chooseMsg = new CharChooseMessage();
			chooseMsg.choosing = true;
			chooseMsg.player = player;

			NetworkingClientMessageController.Instance.SendCustomNetworkMessage(CustomNetworkMessageTypes.CharChoose, chooseMsg);
		}

		Fire_SelectButton(player, navigationIndex[player], charSelectSelectables[navigationIndex[player]]);
	}

	public void CancelCharSelectedMultiplayer(int player, bool isLocal)
	{
		// Unlike selecting, remote cancels are not filtered by local slot; the bounds check is the
		// only guard.
		if (player < 0 || player >= navigationIndex.Length)
		{
			return;
		}

		if (player == 0) 
		{
			if (isReadyP1)
			{
				Singleton<FlowControl>.instance.selectedCharP1 = Characters.None;
				isReadyP1 = false;

				print("isReadyP1 " + isReadyP1);
			}
		}
		else if (player == 1) 
		{
			if (isReadyP2)
			{
				Singleton<FlowControl>.instance.selectedCharP2 = Characters.None;
				isReadyP2 = false;

				print("isReadyP2 " + isReadyP2);
			}
		}

		if (isLocal)
		{
			// Local cancels tell the other side the slot is unlocked again with choosing set to
			// false.
			CharChooseMessage chooseMsg = new CharChooseMessage();
			chooseMsg.choosing = false;
			chooseMsg.player = player;

			NetworkingClientMessageController.Instance.SendCustomNetworkMessage(CustomNetworkMessageTypes.CharChoose, chooseMsg);
		}

		Fire_DeselectButton(player, navigationIndex[player]);
	}
	
	public bool CheckSelection()
	{
		// Disconnects on every path. Returns false when the local slot had already locked a pick,
		// and true otherwise; the role is read before the disconnect call.
		if (MatchmakingController.Instance.isClient && isReadyP2)
		{
			MatchmakingController.Instance.Disconnect(false);
			return false;
		}
		else if (!MatchmakingController.Instance.isClient && isReadyP1)
		{
			MatchmakingController.Instance.Disconnect(false);
			return false;
		}

		MatchmakingController.Instance.Disconnect(false);
		return true;
	}

	#endregion
}
