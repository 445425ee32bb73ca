/*
 * Runs a menu where players pick one of three special local-versus modes. Each physics step it
 * reads input from every connected player and reports changes through events that other components
 * subscribe to. On enable it waits 0.3 s, then fires the entry event for slot 0 and the exit event
 * for every other slot, using the locked variant wherever the matching inappItems entry is locked.
 * Moving up or down shifts navigationIndex and fires a new description key. Confirming either buys
 * a locked item or starts an unlocked mode. spinOffSelectables and inappItems are indexed in
 * parallel by navigationIndex.
 */
using UnityEngine;

public class SpinOffManager : NavegationManager 
{
	public GameObject spinOffGO;

	private GeneralManager gm;
	private GutsPlayerManager gutsPlayerManager;
	/// <summary>
	/// Cursor into both spinOffSelectables and inappItems; Navigate keeps it between 0 and
	/// spinOffSelectables.Length-1.
	/// </summary>
	private int navigationIndex;
	public SpinOffSelectables[] spinOffSelectables;
	public GutsInApp[] inappItems;
	/// <summary>
	/// While true, FixedUpdate skips Navigate, so input is ignored during the 2 s wait after a
	/// purchase; enabling or disabling clears it.
	/// </summary>
	private bool selected = false;
	private LanguageManager lang;
	/// <summary>
	/// Handlers receive the slot index the event concerns.
	/// </summary>
	public delegate void SpinOffInputEvents(int navigationIndex);
	public event SpinOffInputEvents OnChangeSelected;
	public event SpinOffInputEvents OnChangeSelectedLocked;
	public event SpinOffInputEvents OnSelectButton;
	public event SpinOffInputEvents OnEnterScreen;
	public event SpinOffInputEvents OnEnterScreenLocked;
	public event SpinOffInputEvents OnExitScreen;
	public event SpinOffInputEvents OnExitScreenLocked;
	public event SpinOffInputEvents OnBuy;
	public event SpinOffInputEvents OnBuyFailed;

	/// <summary>
	/// Handlers receive a localization key rather than display text.
	/// </summary>
	public delegate void SpinOffUIEvent(string _id);
	public event SpinOffUIEvent OnDescriptionChange;


    // Use this for initialization
    void Start ()
	{
        gm = FindObjectOfType<GeneralManager>();
        gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;

		selected = false;

		lang = new LanguageManager();
    }

    void OnEnable()
	{
		spinOffGO.SetActive(true);

		selected = false;

		Invoke ("EnterInvoke", 0.3f);
    }

	void EnterInvoke()
	{
		if(inappItems[navigationIndex].isLocked)
		{
			print ("Fire_OnEnterScreenLocked");
			Fire_OnEnterScreenLocked(0);
		}
		else
		{
			print ("Fire_EnterScreen");
			Fire_EnterScreen(0);

		}

		// Starts at 1 because slot 0 already received an entry event above.
		for(int i = 1; i < inappItems.Length; i++)
		{
			if(inappItems[i].isLocked)
			{
				Fire_OnExitScreenLocked(i);
			}
			else
			{
				Fire_ExitScreen(i);	
			}
		}

		// The description shown on entry is always the one-hit key, whatever navigationIndex
		// holds.
		SetDescription(SpinOffSelectables.OneHit);
	}

	void OnDisable()
	{
		if(spinOffGO != null)
			spinOffGO.SetActive(false);

		selected = false;

		if(inappItems[navigationIndex].isLocked)
		{
			Fire_OnExitScreenLocked(navigationIndex);
		}
		else
		{
			Fire_ExitScreen(navigationIndex);	
		}
	}

	void FixedUpdate()
	{
		// If the player manager was not ready at Start, each step retries the lookup and skips
		// navigation until it succeeds.
		if(gutsPlayerManager == null)
		{
			gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
			return;
		}
		if(gutsPlayerManager.players.Count >= 1 && !selected)
			Navigate();
	}

	void SetDescription(SpinOffSelectables _spinoff)
	{
		// A value with no case leaves this empty, and the empty key is still fired.
		string str = string.Empty;
		switch(_spinoff)
		{
		case SpinOffSelectables.OneHit:
			str = "subt_1hit";
			break;
		case SpinOffSelectables.Chaos:
			str = "subt_fullchaos";
			break;
		case SpinOffSelectables.HazardOnly:
			str = "subt_hazardonly";
			break;
		default:
			break;
		}

		Fire_ChangeDescription(str);

	}

	public void Navigate()
	{
		// Every player's input is read in the same step, so any player can move the cursor or
		// confirm.
		for(int i = 0; i < gutsPlayerManager.players.Count; i++)
		{
			// An analog value counts as pressed only when it rounds to 1, e.g. 0.8 counts but 0.4
			// does not.
			if(Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Down.Value) == 1)
			{
				// A move happens only while navDown is true, and ResetDownDelayed is called after
				// each move.
				if(navDown)
				{
					// With three entries the index stops at 2, and extra presses do nothing.
					if(navigationIndex < (spinOffSelectables.Length-1))
					{
						navigationIndex ++;

						if(inappItems[navigationIndex].isLocked)
						{
							Fire_OnChangeSelectedLocked(navigationIndex);
						}
						else
						{
							Fire_ChangeSelected(navigationIndex);
						}

						SetDescription(spinOffSelectables[navigationIndex]);

						ResetDownDelayed();
					}
				}
			}
			else if(Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Up.Value) == 1)
			{
				if(navUp)
				{
					if(navigationIndex > 0)
					{
						navigationIndex --;

						if(inappItems[navigationIndex].isLocked)
						{
							Fire_OnChangeSelectedLocked(navigationIndex);
						}
						else
						{
							Fire_ChangeSelected(navigationIndex);
						}

						SetDescription(spinOffSelectables[navigationIndex]);

						ResetUpDelayed();
					}
				}
			}

			if(gutsPlayerManager.players[i].ConfirmWasPressed())
			{
				if(inappItems[navigationIndex].isLocked)
				{
					// A locked slot is bought only if HasMoney returns true; the money display is
					// refreshed before OnBuy fires.
					if(inappItems[navigationIndex].HasMoney())
					{
						UI_Data ui = FindObjectOfType<UI_Data>();
						if(ui)
						{
							ui.UpdateMoneyInfo();
						}

						Fire_OnBuy(navigationIndex);
						// The mode starts 2 s later, and selected blocks further navigation until
						// then.
						Invoke("SelectOption", 2f);
						selected = true;
					}
					else
					{
						// A failed purchase leaves the index and the screen state unchanged.
						Fire_OnBuyFailed(navigationIndex);
					}
				}
				else
				{
					SelectOption();
				}

			}
			else if(gutsPlayerManager.players[i].CancelWasPressed())
			{
				DeselectOption();
			}
		}
    }

	void DeselectOption()
	{
		// Cancelling clears any chosen special mode before leaving, then returns to the menu after
		// 1 s.
		Singleton<FlowControl>.instance.specialMode = SpecialModes.None;
		Singleton<FlowControl>.instance.FireOnExitState(MenuStates.Intro);
		gm.CloseAll 	();
		Invoke("Menu", 1f);
		
	}

	void Menu()
	{
		gm.GoToMenu();
		// Resetting here makes the next visit start at the top slot.
		navigationIndex = 0;
	}

	public void SelectOption()
	{
		// The select event fires before the mode starts, using the index that is about to be
		// reset.
		Fire_SelectButton(navigationIndex);

		switch(spinOffSelectables[navigationIndex])
		{
		case SpinOffSelectables.OneHit:
			StartOneHit();
			break;
		case SpinOffSelectables.Chaos:
			StartChaos();
			break;
		case SpinOffSelectables.HazardOnly:
			StartHazardOnly();
			break;
			
		default:
			break;
		}

		// Reset so a later visit starts at slot 0.
		navigationIndex = 0;
	}

	void CharSelect()
	{
		gm.GoToCharSelect();
	}

	/// <summary>
	/// All three start methods differ only in the specialMode they set; each switches to local
	/// versus, enters SpinOffVersus, and opens character select after 1.5 s.
	/// </summary>
	public void StartOneHit()
	{
		Singleton<FlowControl>.instance.gameMode = GameModeType.Multiplayer_LocalVersus;
		Singleton<FlowControl>.instance.specialMode = SpecialModes.OneHitDismember;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.SpinOffVersus);
        gm.CloseAll();
        Invoke ("CharSelect", 1.5f);
	}

	public void StartChaos()
	{
		Singleton<FlowControl>.instance.gameMode = GameModeType.Multiplayer_LocalVersus;
		Singleton<FlowControl>.instance.specialMode = SpecialModes.FullChaos;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.SpinOffVersus);
        gm.CloseAll();
        Invoke ("CharSelect", 1.5f);
	}

	public void StartHazardOnly()
	{
		Singleton<FlowControl>.instance.gameMode = GameModeType.Multiplayer_LocalVersus;
		Singleton<FlowControl>.instance.specialMode = SpecialModes.HazardOnly;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.SpinOffVersus);
        gm.CloseAll();
        Invoke ("CharSelect", 1.5f);
	}

	/// <summary>
	/// Each Fire helper calls its event only when it has subscribers, passing the index through
	/// unchanged.
	/// </summary>
	public void Fire_ChangeSelected(int _index){if (OnChangeSelected != null) {OnChangeSelected(_index);}}
	public void Fire_OnChangeSelectedLocked(int _index){if (OnChangeSelectedLocked != null) {OnChangeSelectedLocked(_index);}}
	public void Fire_SelectButton (int _index){if(OnSelectButton != null){OnSelectButton(_index);}}
	public void Fire_EnterScreen (int _index){if(OnEnterScreen != null){OnEnterScreen(_index);}}	
	public void Fire_ExitScreen (int _index){if(OnExitScreen != null){OnExitScreen(_index);}}
	public void Fire_OnEnterScreenLocked (int _index){if(OnEnterScreenLocked != null){OnEnterScreenLocked(_index);}}	
	public void Fire_OnExitScreenLocked (int _index){if(OnExitScreenLocked != null){OnExitScreenLocked(_index);}}
	public void Fire_OnBuy(int _index){if(OnBuy != null){OnBuy(_index);}}
	public void Fire_OnBuyFailed(int _index){if(OnBuyFailed != null){OnBuyFailed(_index);}}

	public void Fire_ChangeDescription(string _id){if(OnDescriptionChange != null){OnDescriptionChange(_id);}}
	
}
