/*
 * Runs the menu scene's shared interface: footer descriptions, header titles, the back button, the
 * versus and single top buttons, the clock, and the intro and loading animations. Awake subscribes
 * handlers to events from the main-menu, spin-off, character-select and stage-select managers and
 * to FlowControl's state changes, and OnDestroy removes each of those subscriptions. Most choices
 * read gameMode and specialMode from the FlowControl singleton, so those must be set before the
 * events fire. Start plays a fake loading sequence timed with Invoke. The header animator switches
 * between the normal and online-match layouts, and _isOnlineMatch records which one is showing.
 */
using System;
using UnityEngine;

public class UI_MenuManager : MonoBehaviour
{
	/// <summary>
	/// Created in Awake; UIGetRow looks up a row by key, and that row's _TEXT is what the labels
	/// display.
	/// </summary>
	private LanguageManager lang;

	[Header("FOOTER DESCRIPTIONS")]
	public UILabel descriptionLabel;

	public GameObject descriptionContainer;

	public MainMenuManager mainmenumanager;

	public SpinOffManager spinoff;

	[Header("HEADER TITLES")]
	public UILabel stageSelectTitle;

	public UILabel charSelectTitle;

	public UILabel charStoryModeSelectTitle;

	public CharSelectManager charselectmanager;

	public StageSelectManager stageselectmanager;

	[Header("BACK BUTTON")]
	public GameObject backbtn;

	[Header("TOP BUTTONS")]
	public GameObject versusButtons;

	public GameObject[] singleButtons;

	[Header("TIME OF THE DAY")]
	public UILabel clockLabel;

	[Header("INTRO")]
	public Animator intronAnim;

	public Animator fakeLoadingAnim;

	public Animator headerAnim;

	public GameObject[] introObjs;

	public GameObject fakeLoadingObj;

	/// <summary>
	/// Trigger names are hashed once here so each SetTrigger call avoids string hashing; the
	/// strings must match the Animator controllers' parameter names exactly.
	/// </summary>
	private int a_introTrigger = Animator.StringToHash("started_pressed");

	private int a_showIntro = Animator.StringToHash("showintro");

	private int a_loadingOff = Animator.StringToHash("loading_off");

	private int a_uion = Animator.StringToHash("interface_on");

	private int a_uioff = Animator.StringToHash("interface_off");

	private int a_onlineNav_in = Animator.StringToHash("onlineNav_in");

	private int a_onlineNav_out = Animator.StringToHash("onlineNav_out");

	private int a_onlinePlayer1_in = Animator.StringToHash("onlinePlayer1_in");

	private int a_onlinePlayer1_out = Animator.StringToHash("onlinePlayer1_out");

	private int a_onlinePlayer2_in = Animator.StringToHash("onlinePlayer2_in");

	private int a_onlinePlayer2_out = Animator.StringToHash("onlinePlayer2_out");

	private int a_introMenu = Animator.StringToHash("IntroMenu");

	private int a_gameplayMenu = Animator.StringToHash("GameplayMenu");

	/// <summary>
	/// True between ShowUIOnlineMatch and CloseUIOnlineMatch, so the online out-animations and
	/// ShowUI run once per online layout rather than on every main-menu entry.
	/// </summary>
	private bool _isOnlineMatch;

	private void Awake()
	{
		lang = new LanguageManager();
		mainmenumanager.OnDescriptionChange += SetDescriptions;
		mainmenumanager.OnExitScreen += DisableDescriptions;
		spinoff.OnDescriptionChange += SetDescriptions;
		spinoff.OnSelectButton += DisableDescriptions;
		charselectmanager.OnTitleChange += SetHeaderTitleSCharSelect;
		stageselectmanager.OnTitleChange += SetHeaderTitleStage;
		mainmenumanager.OnExitScreen += ShowBackBtn;
		mainmenumanager.OnEnterScreen += CloseBackBtn;
		charselectmanager.OnEnterScreen += ShowBackBtn;
		stageselectmanager.OnEnterScreen += ShowBackBtn;
		// The state subscription is guarded with a null check, and OnDestroy uses the same check
		// before unsubscribing.
		if (Singleton<FlowControl>.instance != null)
		{
			Singleton<FlowControl>.instance.OnNewState += ShowIntro;
		}
		charselectmanager.OnReturnScreen += ShowVersusButtons;
		charselectmanager.OnSetupScreen += ShowVersusButtons;
		charselectmanager.OnStageSelect += HideVersusButtons;
		mainmenumanager.OnEnterScreen += HideVersusButtons;
		spinoff.OnEnterScreen += HideVersusButtons;
		// Sets the clock once so it already shows a time before the first Update.
		UpdateClock();
	}

	private void Start()
	{
		// Unlike Awake, this reads the FlowControl singleton without a null check. While
		// introPassed stays set, later starts skip straight to the gameplay-menu loading
		// animation.
		if (!Singleton<FlowControl>.instance.introPassed)
		{
			Singleton<FlowControl>.instance.introPassed = true;
			OpenFakeLoading(0);
			// Invoke looks the method up by its string name, so renaming CloseFakeLoading or
			// IntroAnim stops the chain. The delays add up: 2 s here plus 1 s in CloseFakeLoading,
			// so the showintro trigger fires about 3 s after Start.
			Invoke("CloseFakeLoading", 2f);
		}
		else
		{
			OpenFakeLoading(1);
		}
	}

	private void UpdateClock()
	{
		// Runs every frame; ToShortTimeString uses the current culture, so the same moment can
		// show as 14:05 or 2:05 PM depending on system settings.
		clockLabel.text = DateTime.Now.ToShortTimeString();
	}

	private void Update()
	{
		UpdateClock();
	}

	private void ShowVersusButtons(int player, int navigationIndex)
	{
		// Only local versus swaps in the versus buttons; in every other mode this handler leaves
		// both button sets as they are.
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus)
		{
			versusButtons.SetActive(true);
			for (int i = 0; i < singleButtons.Length; i++)
			{
				singleButtons[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// The reverse of ShowVersusButtons, applied whatever the game mode.
	/// </summary>
	private void HideVersusButtons()
	{
		versusButtons.SetActive(false);
		for (int i = 0; i < singleButtons.Length; i++)
		{
			singleButtons[i].SetActive(true);
		}
	}

	/// <summary>
	/// These overloads ignore their arguments and call the parameterless version, so it can be
	/// subscribed to events with different signatures.
	/// </summary>
	private void HideVersusButtons(int _index, MainMenuSelectables[] _list)
	{
		HideVersusButtons();
	}

	private void HideVersusButtons(int _index)
	{
		HideVersusButtons();
	}

	public void ShowBackBtn(int _index, MainMenuSelectables[] _list)
	{
		backbtn.SetActive(true);
	}

	/// <summary>
	/// In local versus the back button stays hidden. Online normal and ranked modes also switch the
	/// header to the online-match layout.
	/// </summary>
	public void ShowBackBtn(int player, int navigationIndex)
	{
		if (Singleton<FlowControl>.instance.gameMode != GameModeType.Multiplayer_LocalVersus)
		{
			backbtn.SetActive(true);
		}
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
		{
			ShowUIOnlineMatch();
		}
	}

	public void ShowBackBtn(StageNavigationType navigationType, int navigationIndex, int subNavigationIndex, Stages stage)
	{
		backbtn.SetActive(true);
	}

	/// <summary>
	/// Entering the main menu hides the back button and, if the online layout is showing, restores
	/// the normal header.
	/// </summary>
	public void CloseBackBtn(int _index, MainMenuSelectables[] _list)
	{
		backbtn.SetActive(false);
		CloseUIOnlineMatch();
	}

	public void SetDescriptions(string _text)
	{
		// The container is shown even when the text is null or empty; in that case the label keeps
		// whatever description was last set.
		if (!descriptionContainer.activeSelf)
		{
			descriptionContainer.SetActive(true);
		}
		if (!string.IsNullOrEmpty(_text))
		{
			descriptionLabel.text = lang.UIGetRow(_text)._TEXT;
		}
	}

	public void DisableDescriptions(int _index, MainMenuSelectables[] _list)
	{
		DisableDescriptions(_index);
	}

	private void DisableDescriptions(int _index)
	{
		// Testing the container as a bool is Unity's destroyed-object check, which avoids touching
		// a container already destroyed during teardown.
		if (descriptionContainer && descriptionContainer.activeSelf)
		{
			descriptionContainer.SetActive(false);
		}
	}

	/// <summary>
	/// Special modes are checked before the game mode. For example, FullChaos during local versus
	/// gives the btn_fullchaos title, not btn_local. If no branch matches, the previous title
	/// stays.
	/// </summary>
	public void SetHeaderTitleStage()
	{
		if (Singleton<FlowControl>.instance.specialMode == SpecialModes.FullChaos)
		{
			stageSelectTitle.text = lang.UIGetRow("btn_fullchaos")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.specialMode == SpecialModes.OneHitDismember)
		{
			stageSelectTitle.text = lang.UIGetRow("btn_1hit")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.specialMode == SpecialModes.HazardOnly)
		{
			stageSelectTitle.text = lang.UIGetRow("btn_hazardonly")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.specialMode == SpecialModes.StoryHardcore)
		{
			stageSelectTitle.text = lang.UIGetRow("btn_hardcore")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.specialMode == SpecialModes.SuperPhysics)
		{
			stageSelectTitle.text = lang.UIGetRow("btn_physics")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			stageSelectTitle.text = lang.UIGetRow("btn_story")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Pratice)
		{
			stageSelectTitle.text = lang.UIGetRow("btn_freetraining")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
		{
			stageSelectTitle.text = lang.UIGetRow("title_online")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA)
		{
			stageSelectTitle.text = lang.UIGetRow("btn_solo")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus)
		{
			stageSelectTitle.text = lang.UIGetRow("btn_local")._TEXT;
		}
	}

	/// <summary>
	/// Uses the same priority order as SetHeaderTitleStage, but writes the chosen title to both the
	/// character-select label and the story-mode character-select label.
	/// </summary>
	public void SetHeaderTitleSCharSelect()
	{
		print("SetHeaderTitleSCharSelect " + Singleton<FlowControl>.instance.specialMode);
		if (Singleton<FlowControl>.instance.specialMode == SpecialModes.FullChaos)
		{
			charStoryModeSelectTitle.text = lang.UIGetRow("btn_fullchaos")._TEXT;
			charSelectTitle.text = lang.UIGetRow("btn_fullchaos")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.specialMode == SpecialModes.OneHitDismember)
		{
			charStoryModeSelectTitle.text = lang.UIGetRow("btn_1hit")._TEXT;
			charSelectTitle.text = lang.UIGetRow("btn_1hit")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.specialMode == SpecialModes.HazardOnly)
		{
			charStoryModeSelectTitle.text = lang.UIGetRow("btn_hazardonly")._TEXT;
			charSelectTitle.text = lang.UIGetRow("btn_hazardonly")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.specialMode == SpecialModes.StoryHardcore)
		{
			charStoryModeSelectTitle.text = lang.UIGetRow("btn_hardcore")._TEXT;
			charSelectTitle.text = lang.UIGetRow("btn_hardcore")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.specialMode == SpecialModes.SuperPhysics)
		{
			charStoryModeSelectTitle.text = lang.UIGetRow("btn_physics")._TEXT;
			charSelectTitle.text = lang.UIGetRow("btn_physics")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			charStoryModeSelectTitle.text = lang.UIGetRow("btn_story")._TEXT;
			charSelectTitle.text = lang.UIGetRow("btn_story")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Pratice)
		{
			charStoryModeSelectTitle.text = lang.UIGetRow("btn_freetraining")._TEXT;
			charSelectTitle.text = lang.UIGetRow("btn_freetraining")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
		{
			charStoryModeSelectTitle.text = lang.UIGetRow("title_online")._TEXT;
			charSelectTitle.text = lang.UIGetRow("title_online")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA)
		{
			charStoryModeSelectTitle.text = lang.UIGetRow("btn_solo")._TEXT;
			charSelectTitle.text = lang.UIGetRow("btn_solo")._TEXT;
		}
		else if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus)
		{
			charStoryModeSelectTitle.text = lang.UIGetRow("btn_local")._TEXT;
			charSelectTitle.text = lang.UIGetRow("btn_local")._TEXT;
		}
	}

	private void ShowIntro(MenuStates stateType)
	{
		print("ShowIntro " + stateType);
		// In online modes the header is left to ShowUIOnlineMatch, which turns off interface_on.
		if (Singleton<FlowControl>.instance.gameMode != GameModeType.Multiplayer_OnlineNormal && Singleton<FlowControl>.instance.gameMode != GameModeType.Multiplayer_OnlineRanked)
		{
			ShowUI();
		}
		if (stateType == MenuStates.Intro)
		{
			intronAnim.SetTrigger(a_introTrigger);
		}
		else if (stateType == MenuStates.ReturnSingle || stateType == MenuStates.ReturnStage || stateType == MenuStates.ReturnVersus || stateType == MenuStates.ReturnMenu)
		{
			ReturnGameplay();
		}
	}

	private void IntroAnim()
	{
		intronAnim.SetTrigger(a_showIntro);
	}

	private void OpenFakeLoading(int type)
	{
		// 0 plays the first-launch intro loading and 1 plays the variant Start uses once the intro
		// has passed; any other value does nothing.
		if (type == 0)
		{
			fakeLoadingAnim.SetTrigger(a_introMenu);
		}
		else if (type == 1)
		{
			fakeLoadingAnim.SetTrigger(a_gameplayMenu);
		}
	}

	private void CloseFakeLoading()
	{
		Invoke("IntroAnim", 1f);
	}

	private void ReturnGameplay()
	{
		ShowUI();
		// Deactivated so the intro sequence is not visible when the menu is reached through a
		// return state.
		for (int i = 0; i < introObjs.Length; i++)
		{
			introObjs[i].SetActive(false);
		}
	}

	public void ShowUI()
	{
		headerAnim.SetTrigger(a_uion);
	}

	public void ShowUIOnlineMatch()
	{
		// A pending interface_on trigger is cleared first; otherwise it could fire after
		// interface_off and bring the normal header back over the online layout.
		headerAnim.ResetTrigger(a_uion);
		headerAnim.SetTrigger(a_uioff);
		headerAnim.SetTrigger(a_onlinePlayer1_in);
		headerAnim.SetTrigger(a_onlineNav_in);
		headerAnim.SetTrigger(a_onlinePlayer2_in);
		_isOnlineMatch = true;
	}

	public void CloseUIOnlineMatch()
	{
		// Repeated main-menu entries would otherwise replay out-animations that have no matching
		// in-animation.
		if (_isOnlineMatch)
		{
			headerAnim.SetTrigger(a_onlinePlayer1_out);
			headerAnim.SetTrigger(a_onlineNav_out);
			headerAnim.SetTrigger(a_onlinePlayer2_out);
			_isOnlineMatch = false;
			// Brings the normal header back after the online panels leave.
			ShowUI();
		}
	}

	private void OnDestroy()
	{
		// Each subscription made in Awake is removed here so the managers and FlowControl no
		// longer call into this destroyed object.
		mainmenumanager.OnDescriptionChange -= SetDescriptions;
		mainmenumanager.OnExitScreen -= DisableDescriptions;
		spinoff.OnDescriptionChange -= SetDescriptions;
		spinoff.OnSelectButton -= DisableDescriptions;
		charselectmanager.OnTitleChange -= SetHeaderTitleSCharSelect;
		stageselectmanager.OnTitleChange -= SetHeaderTitleStage;
		mainmenumanager.OnExitScreen -= ShowBackBtn;
		mainmenumanager.OnEnterScreen -= CloseBackBtn;
		charselectmanager.OnEnterScreen -= ShowBackBtn;
		stageselectmanager.OnEnterScreen -= ShowBackBtn;
		if (Singleton<FlowControl>.instance != null)
		{
			Singleton<FlowControl>.instance.OnNewState -= ShowIntro;
		}
		charselectmanager.OnReturnScreen -= ShowVersusButtons;
		charselectmanager.OnSetupScreen -= ShowVersusButtons;
		charselectmanager.OnStageSelect -= HideVersusButtons;
		mainmenumanager.OnEnterScreen -= HideVersusButtons;
		spinoff.OnEnterScreen -= HideVersusButtons;
	}
}
