/*
 * Runs stage select as a small state machine on navigationType. In Stage, left/right move the
 * stage and up/down move the preset; CustomCategories and CustomOptions form the other two states.
 * Each move updates an index, fires OnChangeSelected for the view and re-arms the base class's nav
 * flag. Only the first joined player's input is read, and the selected flag stops input after a
 * confirm or a back. Offline, ConfirmStage writes the stage, hazard level and intervention into
 * FlowControl and starts the game 1.5 s later. Online, each side sends its pick and stores picks
 * by player slot. The host applies and sends a random choice, and the game starts 4 s later on
 * both sides.
 */
using InControl;
using UnityEngine;

/// <summary>
/// Stage select. Player 1 moves over the stages (left/right) and the hazard presets (up/down),
/// toggles intervention (RB) and opens the custom categories (LB); confirm starts the fight on the
/// chosen stage, cancel goes back to character select. Online, each player picks and cannot go
/// back; the room's creator draws one of the two picks, both screens reveal them and the fight
/// starts on the chosen one.
/// </summary>
public class StageSelectManager : NavegationManager
{
	public delegate void StageSelectInputEvents(StageNavigationType navigationType, int navigationIndex, int subNavigationIndex, Stages stage);
	public delegate void StageSelectScreenEvents(StageNavigationType navigationType, int navigationIndex, int subNavigationIndex);
	public delegate void StageSelectInterventionEvent(bool enableIntervention, Stages stage);
	/// <summary>
	/// stage1/stage2 and presset1/presset2 are the two picks' screen indices, with the creator's
	/// first, not Stages values; isP1Choosed tells which pick won.
	/// </summary>
	public delegate void StageSelectOnlineEvent(int stage1, int stage2, bool isP1Choosed, int presset1, int presset2, bool enableInterventionP1, bool enableInterventionP2);
	public delegate void MainMenuEvent();

	public event StageSelectInputEvents OnChangeSelected;
	public event StageSelectInputEvents OnSelectButton;
	public event StageSelectInputEvents OnSelectAllButtons;
	public event StageSelectInputEvents OnEnterScreen;
	public event StageSelectScreenEvents OnExitScreen;
	public event StageSelectScreenEvents OnSwapScreen;
	public event StageSelectInterventionEvent OnSwapIntervention;
	public event StageSelectOnlineEvent OnStageSelectOnline;
	public event MainMenuEvent OnTitleChange;

	public GameObject stageSelectMenuGO;

	// Stages in screen order, Random among them
	public Stages[] stageSelectSelectables;
	// Presets in screen order: hard, medium, easy
	public HazardLevel[] presetSelectables = { HazardLevel.Hard, HazardLevel.Medium, HazardLevel.Easy };
	// Custom categories and how many options each has
	public CustomLevel[] customLevel = { CustomLevel.Hazard, CustomLevel.Host, CustomLevel.Time, CustomLevel.Weather };
	/// <summary>
	/// Must line up with customLevel entry by entry; in CustomOptions the index stops at count-1,
	/// so with Hazard at 3 it ranges over 0..2.
	/// </summary>
	public int[] customLevelOptions = { 3, 2, 2, 2 };

	/// <summary>
	/// RB toggles this; offline it goes to FlowControl.intervention, and online it travels inside
	/// the pick.
	/// </summary>
	public bool enableIntervention = true;

	GeneralManager gm;
	GutsPlayerManager gutsPlayerManager;

	StageNavigationType navigationType;
	// Stage and preset are remembered between visits
	int navigationIndex;
	/// <summary>
	/// Index into presetSelectables; with the default array 0 is Hard, so pressing down moves
	/// toward Easy.
	/// </summary>
	int presetIndex;
	int customCategoryIndex;
	/// <summary>
	/// Sized from customLevel in Awake; each category keeps its own option index.
	/// </summary>
	int[] customOptionIndex;

	/// <summary>
	/// Set by confirm or back; while it is true, FixedUpdate skips Navigate and ConfirmStage
	/// returns at once, so repeated calls pick only once.
	/// </summary>
	bool selected;

	// Online: each player's pick (0: the room's creator, 1: the player who joined)
	StageSelectionMessage[] picks = new StageSelectionMessage[2];

	void Awake()
	{
		gm = FindObjectOfType<GeneralManager>();
		gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
		customOptionIndex = new int[customLevel.Length];
	}

	void OnEnable()
	{
		stageSelectMenuGO.SetActive(true);
		// Reset on every entry so that input works again; the stage, preset and custom indices are
		// kept.
		selected = false;
		navigationType = StageNavigationType.Stage;

		Fire_ChangeTitle();

		Invoke("EnterInvoke", 0.2f);

		if (Singleton<FlowControl>.instance.IsMultiplayerMode)
		{
			// Online, every entry sends this side's MatchmakingPlayer info to the opponent.
			NetworkingClientMessageController.Instance.SendCurrentNavigation();
		}
	}

	void EnterInvoke()
	{
		Fire_EnterScreen(StageNavigationType.Stage, presetIndex, 0, stageSelectSelectables[navigationIndex]);
	}

	void OnDisable()
	{
		// Unity's null check also catches a destroyed object, so this is skipped when the menu
		// object is already gone.
		if (stageSelectMenuGO != null) stageSelectMenuGO.SetActive(false);

		Fire_ExitScreen(navigationType, navigationIndex, presetIndex);
	}

	void FixedUpdate()
	{
		if (gutsPlayerManager == null)
		{
			gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
			return;
		}

		// Nothing is read until a player has joined, because Navigate indexes players[0].
		if (gutsPlayerManager.players.Count >= 1 && !selected)
		{
			Navigate();
		}
	}

	Stages CurrentStage()
	{
		return stageSelectSelectables[navigationIndex];
	}

	bool Pressed(PlayerAction _action)
	{
		return gutsPlayerManager.players[0].NavigationWasPressed(_action);
	}

	// Only player 1 drives the screen
	public void Navigate()
	{
		GutsPlayer player = gutsPlayerManager.players[0];

		if (navigationType == StageNavigationType.Stage)
		{
			// Left/right and up/down are separate chains, so a diagonal can move the stage and the
			// preset in the same frame.
			if (Pressed(player.Actions.Right) && navRight && navigationIndex < stageSelectSelectables.Length - 1)
			{
				navigationIndex++;
				Fire_ChangeSelected(StageNavigationType.Stage, navigationIndex, 0, CurrentStage());
				ResetRightDelayed();
			}
			else if (Pressed(player.Actions.Left) && navLeft && navigationIndex > 0)
			{
				navigationIndex--;
				Fire_ChangeSelected(StageNavigationType.Stage, navigationIndex, 0, CurrentStage());
				ResetLeftDelayed();
			}

			if (Pressed(player.Actions.Down) && navDown && presetIndex < presetSelectables.Length - 1)
			{
				presetIndex++;
				Fire_ChangeSelected(StageNavigationType.PresetOptions, presetIndex, 0, CurrentStage());
				ResetDownDelayed();
			}
			else if (Pressed(player.Actions.Up) && navUp && presetIndex > 0)
			{
				presetIndex--;
				Fire_ChangeSelected(StageNavigationType.PresetOptions, presetIndex, 0, CurrentStage());
				ResetUpDelayed();
			}

			// Only one of RB, LB, confirm and cancel acts per frame, in that order.
			if (player.Actions.RightBumper.WasPressed)
			{
				SwapIntervention();
			}
			else if (player.Actions.LeftBumper.WasPressed)
			{
				SwapScreen(StageNavigationType.CustomCategories);
			}
			else if (player.ConfirmWasPressed())
			{
				ConfirmStage();
			}
			else if (player.CancelWasPressed() && !Singleton<FlowControl>.instance.IsMultiplayerMode)
			{
				Back();
			}
		}
		else if (navigationType == StageNavigationType.CustomCategories)
		{
			if (Pressed(player.Actions.Down) && navDown && customCategoryIndex < customLevel.Length - 1)
			{
				customCategoryIndex++;
				Fire_ChangeSelected(StageNavigationType.CustomCategories, customCategoryIndex, 0, CurrentStage());
				ResetDownDelayed();
			}
			else if (Pressed(player.Actions.Up) && navUp && customCategoryIndex > 0)
			{
				customCategoryIndex--;
				Fire_ChangeSelected(StageNavigationType.CustomCategories, customCategoryIndex, 0, CurrentStage());
				ResetUpDelayed();
			}

			// Up/down are checked first, so a move and a confirm in the same frame open the
			// options of the new category.
			if (player.ConfirmWasPressed())
			{
				navigationType = StageNavigationType.CustomOptions;
				Fire_ChangeSelected(StageNavigationType.CustomOptions, customCategoryIndex, customOptionIndex[customCategoryIndex], CurrentStage());
			}
			else if (player.CancelWasPressed() || player.Actions.LeftBumper.WasPressed)
			{
				// LB also closes the categories, so LB toggles between the two screens.
				SwapScreen(StageNavigationType.Stage);
			}
		}
		else if (navigationType == StageNavigationType.CustomOptions)
		{
			// Read before the move: the bounds use this copy, and the change writes to the array.
			int option = customOptionIndex[customCategoryIndex];

			if (Pressed(player.Actions.Right) && navRight && option < customLevelOptions[customCategoryIndex] - 1)
			{
				customOptionIndex[customCategoryIndex]++;
				Fire_ChangeSelected(StageNavigationType.CustomOptions, customCategoryIndex, customOptionIndex[customCategoryIndex], CurrentStage());
				ResetRightDelayed();
			}
			else if (Pressed(player.Actions.Left) && navLeft && option > 0)
			{
				customOptionIndex[customCategoryIndex]--;
				Fire_ChangeSelected(StageNavigationType.CustomOptions, customCategoryIndex, customOptionIndex[customCategoryIndex], CurrentStage());
				ResetLeftDelayed();
			}

			// Confirm and cancel both return to the category list, and the changed option is kept
			// either way.
			if (player.ConfirmWasPressed() || player.CancelWasPressed())
			{
				navigationType = StageNavigationType.CustomCategories;
				Fire_ChangeSelected(StageNavigationType.CustomCategories, customCategoryIndex, 0, CurrentStage());
			}
		}
	}

	void SwapScreen(StageNavigationType _navigationType)
	{
		navigationType = _navigationType;

		if (navigationType == StageNavigationType.Stage)
		{
			// The Stage screen reports stage and preset; the custom screen reports the category
			// and its option, then highlights the category.
			Fire_SwapScreen(navigationType, navigationIndex, presetIndex);
		}
		else
		{
			Fire_SwapScreen(navigationType, customCategoryIndex, customOptionIndex[customCategoryIndex]);
			Fire_ChangeSelected(StageNavigationType.CustomCategories, customCategoryIndex, 0, CurrentStage());
		}
	}

	void SwapIntervention()
	{
		enableIntervention = !enableIntervention;
		Fire_SwapIntervention(enableIntervention, CurrentStage());
	}

	/// <summary>
	/// Sets the stage (Random picks another one), the preset's hazard level and intervention in
	/// FlowControl, then starts the fight; online it sends the pick instead. The online pick timer
	/// calls it on every frame past zero.
	/// </summary>
	public void ConfirmStage()
	{
		if (selected) return;

		selected = true;

		Stages stage = CurrentStage();

		if (stage == Stages.Random)
		{
			// Range with ints excludes the upper bound, so r is 0..Length-1; with 5 slots and
			// Random last, r=4 falls back to 0, giving slot 0 a 2/5 chance.
			int r = UnityEngine.Random.Range(0, stageSelectSelectables.Length);

			if (stageSelectSelectables[r] == Stages.Random)
			{
				r = 0;
			}

			stage = stageSelectSelectables[r];
		}

		// Both fire before the offline/online split and pass navigationIndex, not the drawn
		// stage's slot.
		Fire_SelectButton(StageNavigationType.Stage, navigationIndex, presetIndex, stage);
		Fire_OnSelectAllButtons(StageNavigationType.Stage, navigationIndex, presetIndex, stage);

		if (Singleton<FlowControl>.instance.IsMultiplayerMode)
		{
			SendStagePick(stage);
			return;
		}

		Singleton<FlowControl>.instance.ChangeGameplayScene(stage);
		// presetIndex maps to a HazardLevel through presetSelectables; with the default array, 0
		// gives Hard.
		Singleton<FlowControl>.instance.hazardLevel = presetSelectables[presetIndex];
		Singleton<FlowControl>.instance.intervention = enableIntervention;

		Invoke("StartGame", 1.5f);
	}

	void StartGame()
	{
		Singleton<FlowControl>.instance.StartGame();
	}

	/// <summary>
	/// Online timeout: true when this player had not picked a stage and so caused it.
	/// </summary>
	public bool CheckSelection()
	{
		// Every timeout leaves the room and loads the menu scene; the return value only says
		// whether this side had not picked.
		MatchmakingController.Instance.Disconnect(false);
		return !selected;
	}

	void SendStagePick(Stages _stage)
	{
		StageSelectionMessage pick = new StageSelectionMessage();
		// Slot 0 is the creator and slot 1 the joiner, the same index into picks on both sides.
		pick.player = MatchmakingController.Instance.isClient ? 1 : 0;
		// stage carries the screen index for the reveal; selectedStage carries the actual stage,
		// already resolved if Random was chosen.
		pick.stage = navigationIndex;
		pick.selectedStage = _stage;
		pick.presset = presetIndex;
		pick.intervention = enableIntervention;

		// Set before the info is sent, so the opponent sees this side as done with stage select.
		MatchmakingController.Instance.mySelf.stagePicked = true;
		NetworkingClientMessageController.Instance.SendCurrentNavigation();
		NetworkingClientMessageController.Instance.SendCustomNetworkMessage(CustomNetworkMessageTypes.StageSelect, pick);

		// The local pick goes through the same store as the opponent's, so whichever pick arrives
		// second triggers the draw on the host.
		SetStagePick(pick);
	}

	public void StageSelectFromNetworking(StageSelectionMessage _pick)
	{
		SetStagePick(_pick);
	}

	// With both picks in, the room's creator draws one and tells the other side
	void SetStagePick(StageSelectionMessage _pick)
	{
		// Indexed by the sender's slot; a later pick from the same slot overwrites the earlier
		// one.
		picks[_pick.player] = _pick;

		// Only the creator draws, and only when both slots are filled; the joiner waits for the
		// StageChoose message.
		if (picks[0] != null && picks[1] != null && !MatchmakingController.Instance.isClient)
		{
			StageChooseMessage choice = new StageChooseMessage();
			// Range(0, 2) returns 0 or 1, so each pick wins half the time.
			choice.isP1Choosed = UnityEngine.Random.Range(0, 2) == 0;

			NetworkingClientMessageController.Instance.SendCustomNetworkMessage(CustomNetworkMessageTypes.StageChoose, choice);
			// Applied locally right after sending, so both sides run the same reveal.
			StageChosen(choice);
		}
	}

	/// <summary>
	/// Both screens reveal the two picks and the chosen one; the fight starts on it once the
	/// reveal has played.
	/// </summary>
	public void StageChosen(StageChooseMessage _choice)
	{
		// A choice that arrives before both picks are stored is dropped.
		if (picks[0] == null || picks[1] == null)
		{
			return;
		}

		// isP1Choosed true takes the creator's pick, and false takes the joiner's.
		StageSelectionMessage chosen = picks[_choice.isP1Choosed ? 0 : 1];

		Fire_StageSelectOnline(picks[0].stage, picks[1].stage, _choice.isP1Choosed, picks[0].presset, picks[1].presset, picks[0].intervention, picks[1].intervention);

		Singleton<FlowControl>.instance.ChangeGameplayScene(chosen.selectedStage);
		Singleton<FlowControl>.instance.hazardLevel = presetSelectables[chosen.presset];
		Singleton<FlowControl>.instance.intervention = chosen.intervention;

		// Waits 4 s here, against 1.5 s offline.
		Invoke("StartGame", 4f);
	}

	void Back()
	{
		// Blocks further input while the screens close; character select opens 1 s later.
		selected = true;
		Singleton<FlowControl>.instance.FireOnExitState(MenuStates.Stage);
		gm.CloseAll();
		Invoke("CharSelect", 1f);
	}

	void CharSelect()
	{
		gm.GoToCharSelect();
	}

	#region Delegate functions

	public void Fire_ChangeSelected(StageNavigationType _type, int _index, int _subIndex, Stages _stage){if(OnChangeSelected != null){OnChangeSelected(_type, _index, _subIndex, _stage);}}
	public void Fire_SelectButton(StageNavigationType _type, int _index, int _subIndex, Stages _stage){if(OnSelectButton != null){OnSelectButton(_type, _index, _subIndex, _stage);}}
	public void Fire_OnSelectAllButtons(StageNavigationType _type, int _index, int _subIndex, Stages _stage){if(OnSelectAllButtons != null){OnSelectAllButtons(_type, _index, _subIndex, _stage);}}
	public void Fire_EnterScreen(StageNavigationType _type, int _index, int _subIndex, Stages _stage){if(OnEnterScreen != null){OnEnterScreen(_type, _index, _subIndex, _stage);}}
	public void Fire_ExitScreen(StageNavigationType _type, int _index, int _subIndex){if(OnExitScreen != null){OnExitScreen(_type, _index, _subIndex);}}
	public void Fire_SwapScreen(StageNavigationType _type, int _index, int _subIndex){if(OnSwapScreen != null){OnSwapScreen(_type, _index, _subIndex);}}
	public void Fire_SwapIntervention(bool _enable, Stages _stage){if(OnSwapIntervention != null){OnSwapIntervention(_enable, _stage);}}
	public void Fire_StageSelectOnline(int _stage1, int _stage2, bool _isP1Choosed, int _presset1, int _presset2, bool _interventionP1, bool _interventionP2){if(OnStageSelectOnline != null){OnStageSelectOnline(_stage1, _stage2, _isP1Choosed, _presset1, _presset2, _interventionP1, _interventionP2);}}
	public void Fire_ChangeTitle(){if(OnTitleChange != null){OnTitleChange();}}

	#endregion
}
