/*
 * Runs the character select screen by reacting to events from the scene's CharSelectManager.
 * Handlers are subscribed in Awake and removed in OnDestroy. Each handler moves highlights between
 * UI_CharSelectItem tiles, fires info-panel animator triggers, and fills the stats, difficulty and
 * skin labels. Story mode has its own set of tiles, stats and animator, and every other mode
 * shares the regular set. lastIndex remembers each player's previous tile so the next move can
 * unhighlight it. In online normal and ranked modes, Update runs a 20-second countdown while the
 * opponent is at selection and asks the manager to check the selection when it expires.
 */
using UnityEngine;
using Google2u;

public class UI_CharSelectScreen : MonoBehaviour
{
	[Header("Char Select Items for each Character")]
	public UI_CharSelectItem[] charSelectItems;
    /// <summary>
    /// Found once in Awake; if no manager exists, no handler is ever subscribed and Update skips
    /// its ready check.
    /// </summary>
    private CharSelectManager charSelectManager;

	[Space]
	[Header("Char Select Stats for P1 and P2")]
	public UI_CharSelectStats[] charSelectStats;

	[Header("STORY MODE Char Select Items for each Character")]
	public UI_CharSelectItem[] storyCharSelectItems;

	[Header("Char Select Info Animator")]
	public Animator charSelectinfoAnim;

	[Space]
	[Header("STORY MODE Char Select Stats for P1")]
	public UI_CharSelectStats[] storyCharSelectStats;

	[Space]
	[Header("Story Mode Info Animator")]
	public Animator storyCharSelectinfoAnim;

	[Header("Lockers")]
	public GameObject p1lock;
	public GameObject p2lock;
	public GameObject p1lockStory;

	[Space]
	[Header("Player 2 press start")]
	public GameObject p2pressstart;

	[Header("Char select online")]
	public GameObject charSelectTimer;
	public UILabel charTimerLabel;

	[Header("Difficulty")]
	public UILabel difficultyLabel;
	public GameObject subtitleContainer;
	public GameObject difficultyContainer;
	public UITable difficultyTable;

	public UILabel difficultyLabelStoryMode;
	public GameObject subtitleContainerStoryMode;
	public GameObject difficultyContainerStoryMode;

	private LanguageManager lang;

	[Header("Skins p1")]
	public GameObject p1SkinContainer;
	public UILabel p1SkinLabel;
	public UI_ColorChangeSupport p1SkinColor;

	public GameObject p1SkinContainerStoryMode;
	public UILabel p1SkinLabelStoryModel;
	public UI_ColorChangeSupport p1SkinColorStoryMode;

	[Header("Skins p2")]
	public GameObject p2SkinContainer;
	public UILabel p2SkinLabel;
	public UI_ColorChangeSupport p2SkinColor;

	private int a_p1InfoIntro = Animator.StringToHash("P1_Intro");
	private int a_p2InfoIntro = Animator.StringToHash("P2_Intro");

	private int a_p1InfoSelected = Animator.StringToHash("P1_LetsDance");
	private int a_p2InfoSelected = Animator.StringToHash("P2_LetsDance");

	private int a_p1InfoReset = Animator.StringToHash("P1_Reset");
	private int a_p2InfoReset = Animator.StringToHash("P2_Reset");
	private int a_p2StartOut = Animator.StringToHash("P2_PressStartOut");

	/// <summary>
	/// Last highlighted tile per player. Enter, setup and close set player 0 to tile 0 and player 1
	/// to the last selectable.
	/// </summary>
	private int[] lastIndex = new int[2];//memory

	private readonly string veryeasy  =	string.Empty;
	private readonly string easy 	  =	"extra50";
	private readonly string medium 	  =	"extra51";
	private readonly string hard 	  =	"extra52";
	private readonly string veryhard  =	string.Empty;
    private readonly string custom = "btn_nav5";

	/// <summary>
	/// Seconds left on the online countdown; OpenCharSelectTimer sets it back to 20.
	/// </summary>
	public float _timer = 20;

    private int _statsIndex = -1;
    private int _oldIndex = -1;

    /// <summary>
    /// True while the online countdown runs; TimeOut clears it so expiry is handled only once.
    /// </summary>
    private bool timerDown;

    /// <summary>
    /// Each handler added here is removed in OnDestroy, so the manager keeps no delegates pointing
    /// at a destroyed screen.
    /// </summary>
    void Awake()
    {
        charSelectManager = FindObjectOfType<CharSelectManager>();
        if (charSelectManager != null)
        {
            charSelectManager.OnChangeSelected += OnChangeSelected;
            charSelectManager.OnSelectButton += OnSelectButton;
            charSelectManager.OnDeselectButton += OnDeselectButton;
            charSelectManager.OnEnterScreen += OnEnterScreen;
            charSelectManager.OnExitScreen += OnExitScreen;
            charSelectManager.OnReturnScreen += OnReturnScreen;
            charSelectManager.OnSetupScreen += OnSetupScreen;
            charSelectManager.OnCloseScreen += OnCloseScreen;
            charSelectManager.OnUpdateData += ObtainCharStats;
			charSelectManager.OnChangeDifficulty += charSelectManager_OnChangeDifficulty;
			charSelectManager.OnChangeSkin += SetSkin;
        }
        else
            print("No Manager in UI_CharSelectScreen");

		lang = new LanguageManager();
    }

	/// <summary>
	/// Shows the difficulty panel that matches the mode, then fills it. In story mode the panel is
	/// hidden when hardcoreMode is on. Other modes change neither container.
	/// </summary>
	void charSelectManager_OnChangeDifficulty (AIDifficultyLevel difficulty)
	{
		if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA)
		{
			subtitleContainerStoryMode.SetActive(false);
			difficultyContainerStoryMode.SetActive(false);

			subtitleContainer.SetActive(false);
			difficultyContainer.SetActive(true);
			difficultyTable.Reposition();
		}
		else if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			subtitleContainer.SetActive(false);
			difficultyContainer.SetActive(false);

			subtitleContainerStoryMode.SetActive(false);
			difficultyContainerStoryMode.SetActive(!FlowControl.instance.hardcoreMode);
		}

		// Only Easy, Normal and Hard look up a localized row; any other level leaves
		// _difficultyText at its initial string.Empty.
		string _difficultyText = string.Empty;
		switch (difficulty) 
		{
		case AIDifficultyLevel.Easy:
			_difficultyText = lang.UIGetRow(easy)._TEXT;
			 break;
		case AIDifficultyLevel.Normal:
			 _difficultyText = lang.UIGetRow(medium)._TEXT;
			 break;
		case AIDifficultyLevel.Hard:
			 _difficultyText = lang.UIGetRow(hard)._TEXT;
			 break;
		}

		// Only AI and story mode write a label, each its own.
		if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA)
			difficultyLabel.text = _difficultyText;
		else if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
			difficultyLabelStoryMode.text = _difficultyText;
	}

	/// <summary>
	/// Fills the stats panel for the player whose cursor moved, then fires that player's intro
	/// trigger on the matching info animator.
	/// </summary>
	void ObtainCharStats (int _player, GutsCharacterInfo _charInfo, int _index)
	{
		int initAnim = 0;
		if(_player == 0)
		{
			initAnim = a_p1InfoIntro;
		}
		else
			initAnim = a_p2InfoIntro;
		
		// Story mode shows only the first player's story stats; for Random it writes completion
		// info and then the random stat display.
		if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			CloseP2PressDelay();
			charSelectStats[1].gameObject.SetActive(false);

			if(_charInfo.characterID != Characters.Random)
			{
				storyCharSelectStats[0].UpdateStats(_charInfo.characterName, _charInfo.multiplierRating, _charInfo.uPointSlotsRating, _charInfo.uPointGainRating, _charInfo.uPointStartRating);
				storyCharSelectStats[0].UpdateStoryModeCompletion(_charInfo);
			}
			else
			{
               storyCharSelectStats[0].UpdateStoryModeCompletion(_charInfo);
               storyCharSelectStats[0].UpdateStatsRandom();
			}
			storyCharSelectinfoAnim.SetTrigger(initAnim);
		}
		else
		{
            // The first panel is visible only while a first player is registered.
            if (FlowControl.instance.gutsPlayerManager.hasPlayer01)
                charSelectStats[0].gameObject.SetActive(true);
            else
                charSelectStats[0].gameObject.SetActive(false);


			// In local versus the second panel appears once a second player joins. If the
			// press-start prompt is still up, its out-animation plays, and a string-based Invoke
			// hides it one second later.
			if(FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus)
			{
                if (FlowControl.instance.gutsPlayerManager.hasPlayer02)
				{
					
					charSelectStats[1].gameObject.SetActive(true);
					if(this.p2pressstart.activeSelf)
					{
						charSelectinfoAnim.SetTrigger(a_p2StartOut);
						Invoke ("CloseP2PressDelay", 1f);
					}
				}
				else
				{
					charSelectStats[1].gameObject.SetActive(false);
					p2pressstart.SetActive (true);
				}
			}
			else
			{
				if(FlowControl.instance.GetGeneralGameType() != GeneralGameType.Online)
				{
					CloseP2PressDelay();
					// && binds tighter than ||, so this means player 0, or player 1 while P1 is
					// not ready; e.g. _player 1 with isReadyP1 true shows the second panel.
					if(_player == 0 || _player == 1 && !charSelectManager.isReadyP1)
					{
						charSelectStats[1].gameObject.SetActive(false);
					}
					else
					{
						charSelectStats[1].gameObject.SetActive(true);
					}
				}
				else
				{
					// Online modes always show the second panel and drop the press-start prompt.
					if(FlowControl.instance.GetGeneralGameType() == GeneralGameType.Online)
					{
						CloseP2PressDelay();
						charSelectStats[1].gameObject.SetActive(true);
					}
				}
			}


			// Named stats go only to a visible panel, while the random display is applied even to
			// a hidden one.
			if(_charInfo.characterID != Characters.Random)
			{
				if(charSelectStats[_player].gameObject.activeSelf)
					charSelectStats[_player].UpdateStats(_charInfo.characterName, _charInfo.multiplierRating, _charInfo.uPointSlotsRating, _charInfo.uPointGainRating, _charInfo.uPointStartRating);
			}
			else
			{
				charSelectStats[_player].UpdateStatsRandom();
			}
			charSelectinfoAnim.SetTrigger(initAnim);
		}
	}

	void CloseP2PressDelay()
	{
		print("CloseP2PressDelay");
		p2pressstart.SetActive (false);
	}

	/// <summary>
	/// Unhighlights the tile stored in lastIndex before lighting the new one, then records the new
	/// index. This order means moving onto the same tile ends with it lit, not dark.
	/// </summary>
	public void OnChangeSelected(int _player, int _index)
	{
		if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			_oldIndex = _index;
			storyCharSelectItems[lastIndex[_player]].Highlight(_player, false, lastIndex[_player]);
			storyCharSelectItems[_index].Highlight(_player, true, _index);
			lastIndex[_player] = _index;
		}
		else
		{
			_oldIndex = _index;
			charSelectItems[lastIndex[_player]].Highlight(_player, false, lastIndex[_player]);
			charSelectItems[_index].Highlight(_player, true, _index);
			lastIndex[_player] = _index;
		}
	}

	/// <summary>
	/// Averages the four limb multipliers and checks the rating table's A, B and C thresholds from
	/// highest down. An average at or above B but under A gives B; anything under B gives C.
	/// </summary>
	Rating CalculateMultiplierAverage(GutsCharacterInfo _charInfo)
	{
		float _average = (_charInfo.gutsMultiplierArmRight + _charInfo.gutsMultiplierArmLeft + _charInfo.gutsMultiplierLegRight + _charInfo.gutsMultiplierLegLeft) / 4;

		float ARank = Google2u.G2U_Data_Rating.Instance.GetRow("A")._Multiplier_Threshold; 
		float BRank = Google2u.G2U_Data_Rating.Instance.GetRow("B")._Multiplier_Threshold; 
		float CRank = Google2u.G2U_Data_Rating.Instance.GetRow("C")._Multiplier_Threshold; 

		if(_average >= ARank)
			return Rating.A;

		else if(_average >= BRank)
			return Rating.B;

		else if(_average >= CRank)
			return Rating.C;

		return Rating.C;
	}

	/// <summary>
	/// Hides every lock overlay and sends Deselect for both players to every tile, firing the reset
	/// trigger once per tile. The loop length comes from storyCharSelectItems in both branches, so
	/// charSelectItems must be at least that long.
	/// </summary>
	void ResetBtns()
	{
		p1lock.SetActive(false);
		p1lockStory.SetActive(false);
		p2lock.SetActive(false);

		int initAnim = 0;
		for (int j = 0; j < 2; j++) 
		{
			for(int i = 0; i < storyCharSelectItems.Length; i++)
			{
				if(j == 0)
					initAnim = a_p1InfoReset;
				else
					initAnim = a_p2InfoReset;

				if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
				{
					storyCharSelectItems[i].Deselect(j);
					storyCharSelectinfoAnim.SetTrigger(initAnim);
				}
				else
				{
					charSelectItems[i].Deselect(j);
					charSelectinfoAnim.SetTrigger(initAnim);
				}			
			}
		}
	}

	/// <summary>
	/// Presses the chosen tile and fires the player's selected trigger. Outside story mode the
	/// player's reset trigger is cleared first, so a reset left pending does not fire after it.
	/// </summary>
	public void OnSelectButton(int _player, int _index, Characters chars)
	{
		_statsIndex = -1;
		int initAnim = 0;
		int resetAnim = 0;
		if(_player == 0)
		{
			initAnim = a_p1InfoSelected;
			resetAnim = a_p1InfoReset;
		}
		else
		{
			initAnim = a_p2InfoSelected;
			resetAnim = a_p2InfoReset;
		}

		if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			storyCharSelectItems[_index].Select(_player);

			storyCharSelectinfoAnim.SetTrigger(initAnim);
		}
		else
		{
			charSelectItems[_index].Select(_player);

            charSelectinfoAnim.ResetTrigger(resetAnim);
			charSelectinfoAnim.SetTrigger(initAnim);
		}
	}

	/// <summary>
	/// Returns the tile to normal and fires the player's reset trigger. Outside story mode and
	/// local versus, the second stats panel is also hidden.
	/// </summary>
	public void OnDeselectButton(int _player, int _index)
	{
		int initAnim = 0;
		if(_player == 0)
		{
			initAnim = a_p1InfoReset;
		}
		else
		{
			initAnim = a_p2InfoReset;
		}

		if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			storyCharSelectItems[_index].Deselect(_player);
			storyCharSelectinfoAnim.SetTrigger(initAnim);
		}
		else
		{
			charSelectItems[_index].Deselect(_player);
			charSelectinfoAnim.SetTrigger(initAnim);

			if(FlowControl.instance.gameMode != GameModeType.Multiplayer_LocalVersus)
			{
				charSelectStats[1].gameObject.SetActive(false);
			}
		}
		_statsIndex = -1;

	}

	/// <summary>
	/// Both branches reset lastIndex the same way, so the highlight below always starts from tile 0
	/// for player 0 or from the last selectable for player 1.
	/// </summary>
	public void OnEnterScreen(int _player, int _index)
	{
		if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			if(_player == 0)
				lastIndex[0] = 0;
			else if(_player == 1)
				lastIndex[1] = charSelectManager.charSelectSelectables.Length - 1;
		}
		else
		{
			if(_player == 0)
				lastIndex[0] = 0;
			else if(_player == 1)
				lastIndex[1] = charSelectManager.charSelectSelectables.Length - 1;
		}

		if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			storyCharSelectItems[lastIndex[_player]].Highlight(_player, false, lastIndex[_player]);
			storyCharSelectItems[_index].Highlight(_player, true, _index);
		}
		else
		{
			charSelectItems[lastIndex[_player]].Highlight(_player, false, lastIndex[_player]);
			charSelectItems[_index].Highlight(_player, true, _index);
		}

		// Only online normal and ranked start the countdown.
		if(FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
		{
			OpenCharSelectTimer();
		}
	}

	/// <summary>
	/// Shows 20 in the label; later values are cast to int, so 19.7 seconds displays as 19.
	/// </summary>
	void OpenCharSelectTimer()
	{
		timerDown = true;
		_timer = 20;
		charSelectTimer.SetActive(true);
		charTimerLabel.text = ((int)_timer ).ToString();
	}

	/// <summary>
	/// ResetBtns clears every tile first. The returning player's tile is then lit again and set
	/// back to normal. Outside local versus, player 1's tile is only unhighlighted.
	/// </summary>
	public void OnReturnScreen(int _player, int _index)
	{
		ResetBtns();

		int initAnim = 0;
		if(_player == 0)
			initAnim = a_p1InfoReset;
		else
			initAnim = a_p2InfoReset;

		if(FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus)
		{
			charSelectItems[lastIndex[_player]].Highlight(_player, false, lastIndex[_player]);
			charSelectItems[_index].Highlight(_player, true, _index);
			charSelectItems[_index].Deselect(_player);
		}
		else if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			storyCharSelectinfoAnim.SetTrigger(initAnim);
			// Story difficulty stays hidden in hardcore mode, as in the difficulty handler.
			difficultyContainerStoryMode.SetActive(!FlowControl.instance.hardcoreMode);

			if(_player == 0)
			{
				storyCharSelectItems[_index].Highlight(_player, true, _index);
				storyCharSelectItems[_index].Deselect(_player);
			}
			else
			{
				storyCharSelectItems[_index].Highlight(_player, false, _index);
			}
		}
		else
		{
			charSelectinfoAnim.SetTrigger(initAnim);

			if(_player == 0)
			{
				charSelectItems[lastIndex[_player]].Highlight(_player, false, lastIndex[_player]);
				charSelectItems[_index].Highlight(_player, true, _index);
				charSelectItems[_index].Deselect(_player);
			}
			else
			{
				charSelectItems[_index].Highlight(_player, false, _index);
			}
		}

		// Modes other than AI and story show both subtitles and hide both difficulty containers.
		if(FlowControl.instance.gameMode != GameModeType.SinglePlayer_IA
		   && FlowControl.instance.gameMode != GameModeType.SinglePlayer_StoryMode)
		{
			subtitleContainer.SetActive(true);
			difficultyContainer.SetActive(false);

			subtitleContainerStoryMode.SetActive(true);
			difficultyContainerStoryMode.SetActive(false);
			difficultyTable.Reposition();
		}
	}

	public void OnExitScreen(int _player, int _index)
	{
		ResetBtns();
		if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			storyCharSelectItems[_index].Highlight(_player, false, _index);
		}
		else
		{
			charSelectItems[_index].Highlight(_player, false, _index);
		}
	}

	/// <summary>
	/// Only regular tiles have their icons cleared; story tiles keep theirs.
	/// </summary>
	public void OnCloseScreen(int _player, int _index)
	{
		ResetBtns();
		for (int i = 0; i < charSelectItems.Length; i++) 
		{
			charSelectItems[i].Reset ();
		}

		lastIndex [0] = 0;
		lastIndex [1] = charSelectManager.charSelectSelectables.Length - 1;

		if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			storyCharSelectItems[_index].Highlight(_player, false, _index);
		}
		else
		{
			charSelectItems[_index].Highlight(_player, false, _index);
		}
	}

	/// <summary>
	/// Same index reset and highlight as OnEnterScreen, without starting the countdown; story mode
	/// also restores difficulty visibility.
	/// </summary>
	void OnSetupScreen(int _player, int _index)
	{
		if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
			if (_player == 0)
				lastIndex[0] = 0;
			else if(_player == 1)
				lastIndex[1] = charSelectManager.charSelectSelectables.Length - 1;
		}
		else
		{
			if(_player == 0)
				lastIndex[0] = 0;
			else if(_player == 1)
				lastIndex[1] = charSelectManager.charSelectSelectables.Length - 1;
		}

		if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		{
			storyCharSelectItems[lastIndex[_player]].Highlight(_player, false, lastIndex[_player]);
			storyCharSelectItems[_index].Highlight(_player, true, _index);

			difficultyContainerStoryMode.SetActive(!FlowControl.instance.hardcoreMode);
		}
		else
		{
			charSelectItems[lastIndex[_player]].Highlight(_player, false, lastIndex[_player]);
			charSelectItems[_index].Highlight(_player, true, _index);
		}

		if(FlowControl.instance.gameMode != GameModeType.SinglePlayer_IA
		   && FlowControl.instance.gameMode != GameModeType.SinglePlayer_StoryMode)
		{
			subtitleContainer.SetActive(true);
			difficultyContainer.SetActive(false);

			subtitleContainerStoryMode.SetActive(true);
			difficultyContainerStoryMode.SetActive(false);
			difficultyTable.Reposition();
		}
	}

	/// <summary>
	/// Alternative skins show their own name; any other skin shows the localized custom row. The
	/// swatch colour is set in both cases.
	/// </summary>
	private void SetSkin(int _player, string _skinName, bool _isAlternative, UnityEngine.Color _skinColor)
	{
		if(_player == 0)
		{
			if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
			{
				p1SkinContainerStoryMode.SetActive(true);
				p1SkinColorStoryMode.color = _skinColor;
				if(_isAlternative)
				{
					p1SkinLabelStoryModel.text = _skinName;
				}
				else
				{
					p1SkinLabelStoryModel.text = lang.UIGetRow(custom)._TEXT;
				}
			}
			else
			{
                // Online, the client hides the first player's skin panel and shows nothing for it.
                if (FlowControl.instance.GetGeneralGameType() == GeneralGameType.Online && MatchmakingController.Instance.isClient)
                {
                    p1SkinContainer.SetActive(false);
                    return;
                }


                p1SkinContainer.SetActive(true);
				p1SkinColor.color = _skinColor;
				if(_isAlternative)
				{
					p1SkinLabel.text = _skinName;
				}
				else
				{
					p1SkinLabel.text = lang.UIGetRow(custom)._TEXT;
				}
			}
			return;
		}
		else
		{
			// && binds tighter than ||, so the second panel is hidden in AI mode, or online when
			// this side is not the client.
			if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA 
                || FlowControl.instance.GetGeneralGameType() == GeneralGameType.Online && !MatchmakingController.Instance.isClient)
			{
				p2SkinContainer.SetActive(false);
				return;
			}

			p2SkinContainer.SetActive(true);
			p2SkinColor.color = _skinColor;
			if(_isAlternative)
			{
				p2SkinLabel.text = _skinName;
			}
			else
			{
				p2SkinLabel.text = lang.UIGetRow(custom)._TEXT;
			}
			return;
		}
	}

    /// <summary>
    /// Clears timerDown so Update stops counting; in online modes it asks the manager to check the
    /// selection and logs the result.
    /// </summary>
    private void TimeOut()
    {
        print("TimeOUT");
        timerDown = false;
        if(FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
        {
            bool _playerCaused = charSelectManager.CheckSelection();
            Debug.Log("Player caused timeout = " + _playerCaused);
        }

    }

	/// <summary>
	/// No countdown once both players are ready, or while no opponent is at char selection; the
	/// remaining time is held until then.
	/// </summary>
	void Update()
	{
		if(charSelectManager != null)
		{
			if(charSelectManager.isReadyP1 && charSelectManager.isReadyP2 ) return;
		}
		if (MatchmakingController.Instance.opponent == null || !MatchmakingController.Instance.opponent.isAtCharSelection()) 
			return;
		
		if(timerDown)
		{
			_timer -= Time.deltaTime;
			charTimerLabel.text = ((int)_timer ).ToString();
			// The cast truncates toward zero, so at _timer -0.4 the label reads 0 as TimeOut
			// fires.
			if(_timer < 0)
			{
                TimeOut();
			}
		}
	}

	void OnDestroy()
	{
		if(charSelectManager != null)
		{
			charSelectManager.OnChangeSelected -= OnChangeSelected;
			charSelectManager.OnSelectButton -= OnSelectButton;
			charSelectManager.OnDeselectButton -= OnDeselectButton;
			charSelectManager.OnEnterScreen -= OnEnterScreen;
			charSelectManager.OnExitScreen -= OnExitScreen;
			charSelectManager.OnReturnScreen -= OnReturnScreen;
			charSelectManager.OnSetupScreen -= OnSetupScreen;
			charSelectManager.OnCloseScreen -= OnCloseScreen;
			charSelectManager.OnUpdateData -= ObtainCharStats;
			charSelectManager.OnChangeDifficulty -= charSelectManager_OnChangeDifficulty;
			charSelectManager.OnChangeSkin -= SetSkin;
		} 
		else
			print("No Manager in UI_CharSelectScreen");
	}
}
