/*
 * Drives the stage-select screen from StageSelectManager events. It moves highlights across
 * stages, hazard presets and custom options, and keeps the position slider and scroll arrows in
 * step. It also fills an info panel with hazard and object counts from a StagesPanel row keyed by
 * stage and preset. The last*Index fields remember each layer's highlighted item so the next
 * change can turn it off, and _actualStage holds the stage the panel reads. In online modes,
 * entering the screen starts a 20-second countdown, and OpenSortStage shows both players' picks
 * and names.
 */
using UnityEngine;
using DG.Tweening;

public class UI_StageSelectScreen : MonoBehaviour {

	public UI_StageSelectItem[] stageSelectItems;
	public UILabel stageName;
	public UI_StageSelectItem[] presetSelectItems;
	public CustomSelectObject[] customSelectObject;
	public StageSelectManager stageSelectManager;
	public GameObject[] presetsText;
	public GameObject stageInfoGroup;
	public UISlider slider;
	public Animator arrowAnimator;

	/// <summary>
	/// Each of these starts at 0, so the first change in a layer turns off item 0 before
	/// highlighting the new one.
	/// </summary>
	int lastStageIndex;
	int lastPresetIndex;
	int lastCustomCategoryIndex;
	/// <summary>
	/// Holds one slot per custom level; it is allocated in Awake only when stageSelectManager is
	/// set.
	/// </summary>
	int[] lastCustomOptionIndex;

	public Animator infoPanelAnim;
	/// <summary>
	/// This is set before SetPanelInfos runs on a stage change or on screen entry, because g2upanel
	/// builds its row key from this field.
	/// </summary>
	Stages _actualStage;
	public UILabel interventionToggle;

	LanguageManager lang;

	#region Stage Timeout Select State
		[Header("Stage select online")]
		public GameObject stageSelectTimer;
		public UILabel stageTimerLabel;
		public Animator sortStageAnim;
		public GameObject sortStageAGO;
		public UISprite[] stagesSprites;
		public UILabel[] stagesPressets;
		public UILabel[] namesInStage;
		public UILabel[] stagesIntervention;
		int a_intro = Animator.StringToHash("intro");
		int a_hazard = Animator.StringToHash("hazard");
		int a_hazardcall = Animator.StringToHash("hazardcall");
		int a_intervention = Animator.StringToHash("intervention");
		int a_interventioncall = Animator.StringToHash("interventioncall");
		int a_obj = Animator.StringToHash("obj");
		int a_objcall = Animator.StringToHash("objcall");
		int a_Open = Animator.StringToHash("Open");
		int a_StagePlayer1 = Animator.StringToHash("StagePlayer1");
		int a_StagePlayer2 = Animator.StringToHash("StagePlayer2");
		int a_Close = Animator.StringToHash("Close");
        int a_showleft = Animator.StringToHash("showleft");
        int a_showright = Animator.StringToHash("showright");
        int a_hideleft = Animator.StringToHash("hideleft");
        int a_hideright = Animator.StringToHash("hideright");

		readonly string s_lastresort = "img_last";
		readonly string s_troning = "img_troning";
		readonly string s_goryland = "img_gory";
		readonly string s_vipgig = "img_vip";
		readonly string s_crimson = "img_crimson";
		readonly string s_winter = "img_snow";
		readonly string s_random = "img_random";

		/// <summary>
		/// GetStagePressetText maps presets 0, 1 and 2 to the first three keys. The last two keys
		/// label the hazard and intervention lines of the sort panel.
		/// </summary>
		readonly string s_hard = "diff_1";
		readonly string s_medium = "diff_2";
		readonly string s_easy = "diff_3";
		readonly string s_intervention = "diff_info3";
		readonly string s_hazards = "diff_info1";
		
		readonly string on = "set15";
		readonly string off = "set16";

		readonly string lastResortName = "scenario1";
		readonly string troningName = "scenario2";
		readonly string goryland = "scenario3";
		readonly string vipgig = "scenario4";
		readonly string crimsonstreet = "scenario5";
		readonly string winterhouse = "scenario6";

		/// <summary>
		/// Seconds left on the online countdown. Update lowers it only while timerDown is set and
		/// sortingStage is not; OpenSortStage sets sortingStage, which freezes the countdown.
		/// </summary>
		float _timer = 20;
		bool sortingStage;
		bool timerDown;
	#endregion
		
	// Use this for initialization
	void Awake () {
		if(stageSelectManager != null){
			stageSelectManager.OnChangeSelected += OnChangeSelected;
			stageSelectManager.OnSelectButton += OnSelectButton;
			stageSelectManager.OnEnterScreen += OnEnterScreen;
			stageSelectManager.OnExitScreen += OnExitScreen;
			stageSelectManager.OnSwapScreen += OnSwapScreen;
			stageSelectManager.OnSwapIntervention += StageSelectManager_OnSwapIntervention;
			stageSelectManager.OnStageSelectOnline += OpenSortStage;
			// Sized from the manager so that every custom category index has its own remembered
			// option.
			lastCustomOptionIndex = new int[stageSelectManager.customLevel.Length];
		}else{
			print("No Manager in UI_StageSelectScreen");
		}

		lang = new LanguageManager();	
		// Names may arrive after OpenSortStage has run, so this refills them whenever opponent
		// info comes in.
		MatchmakingController.Instance.OnReceivedOponnentInfo += FillOnlineInfos;
	}

	/// <summary>
	/// The panel is refreshed because g2upanel's choice of preset text depends on
	/// stageSelectManager.enableIntervention. The toggle label then gets the on or off text.
	/// </summary>
	void StageSelectManager_OnSwapIntervention (bool value, Stages stage)
	{
		SetPanelInfos(lastPresetIndex, stage);

		if(value){
			interventionToggle.text = lang.UIGetRow(on)._TEXT;
		}else{
			interventionToggle.text = lang.UIGetRow(off)._TEXT;
		}
	}

	/// <summary>
	/// Example with six stages: index 0 hides the left arrow, and 1 shows it again only if layer 0
	/// is in animation_hideleft. Index 4 shows the right arrow only if layer 1 is in
	/// animation_hideright, and 5 hides it. The branches are tested in order, so with three stages
	/// index 1 takes only the left-arrow branch.
	/// </summary>
	void CheckArrowState(int index){
		if(index == 0){
            arrowAnimator.SetTrigger(a_hideleft);
        }else if (index == 1){
            if(arrowAnimator.GetCurrentAnimatorStateInfo(0).IsName("animation_hideleft")){
                arrowAnimator.SetTrigger(a_showleft);
            }	
		}else if (index == stageSelectItems.Length-2){
            if (arrowAnimator.GetCurrentAnimatorStateInfo(1).IsName("animation_hideright"))
            {
                arrowAnimator.SetTrigger(a_showright);
            }	
            
        }else if(index == stageSelectItems.Length-1){
            arrowAnimator.SetTrigger(a_hideright);
        }
	}

	/// <summary>
	/// Only the layer named by _navigationType changes, and _subIndex is read only for custom
	/// options.
	/// </summary>
	public void OnChangeSelected (StageNavigationType _navigationType, int _index, int _subIndex, Stages stage){
		if(_navigationType == StageNavigationType.Stage){

            // Hazard-only mode and the Random stage hide the info group. Returning to a normal
            // stage shows it again and restores the preset highlight.
            if(Singleton<FlowControl>.instance.specialMode == SpecialModes.HazardOnly || stage == Stages.Random){  
				if(stageInfoGroup){
					stageInfoGroup.SetActive(false);
				}
			}else{
                if(!stageInfoGroup.activeSelf){
                    stageInfoGroup.SetActive(true);
                    presetSelectItems[lastPresetIndex].Highlight(true);
				}
			}

			// The slider runs from 0 on the first stage to 1 on the last.
			slider.value = (float)_index/(float)(stageSelectItems.Length - 1);
			CheckArrowState(_index);
			// The off-then-on order matters: when _index equals lastStageIndex, the item ends up
			// highlighted.
			stageSelectItems[lastStageIndex].Highlight(false);
			stageSelectItems[_index].Highlight(true);
			lastStageIndex = _index;
			_actualStage = stage;
			// _actualStage is assigned just above, so the panel row matches the new stage.
			SetPanelInfos(lastPresetIndex, stage);
			stageName.text = GetStageName(stage);

		}else if(_navigationType == StageNavigationType.PresetOptions){
			presetSelectItems[lastPresetIndex].Highlight(false);
			presetSelectItems[_index].Highlight(true);
			lastPresetIndex = _index;
			SetPanelInfos(lastPresetIndex, stage);
		}else if(_navigationType == StageNavigationType.CustomCategories){
			customSelectObject[lastCustomCategoryIndex].customCategory.Highlight(false);
			customSelectObject[_index].customCategory.Highlight(true);
			lastCustomCategoryIndex = _index;
		}else if(_navigationType == StageNavigationType.CustomOptions){
			// Categories 0 and 1 have option items to highlight. Categories 2 and 3 only remember
			// the choice, and any other index is ignored.
			if(_index == 0 || _index == 1){    
                customSelectObject[_index].customOptionItems[lastCustomOptionIndex[_index]].Highlight(false);
				customSelectObject[_index].customOptionItems[_subIndex].Highlight(true);
				lastCustomOptionIndex[_index] = _subIndex;
                print(lastCustomOptionIndex[_index]);
            }else if (_index == 2){  
				lastCustomOptionIndex[_index] = _subIndex;
			}else if(_index == 3){
				lastCustomOptionIndex[_index] = _subIndex;
			}
		}
	}
	
	public void OnSelectButton (StageNavigationType _navigationType, int _index, int _subIndex, Stages stage){
		if(stageSelectItems != null){
			stageSelectItems[_index].Select();
		}
	}
	
	public void OnEnterScreen (StageNavigationType _navigationType, int _index, int _subIndex, Stages stage){
		if(Singleton<FlowControl>.instance.specialMode == SpecialModes.HazardOnly || stage == Stages.Random){  
			if(stageInfoGroup){
				stageInfoGroup.SetActive(false);
			}
		}else{
			if(!stageInfoGroup.activeSelf){
				stageInfoGroup.SetActive(true);
				presetSelectItems[lastPresetIndex].Highlight(true);
			}
		}

		_actualStage = stage;
		infoPanelAnim.SetTrigger(a_intro);

		SetPanelInfos(lastPresetIndex, stage);
		// The preset highlight moves to _index, while the panel above was built with
		// lastPresetIndex, which stays unchanged.
		presetSelectItems[lastPresetIndex].Highlight(false);
		presetSelectItems[_index].Highlight(true);
		if(stageSelectItems != null){
			// Restores the highlight on the stage selected during the previous visit, not on
			// _index.
			stageSelectItems[lastStageIndex].Highlight(true);
		}

		if(Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked){
			OpenStageSelectTimer();
		}

		stageName.text = GetStageName(stage);
	}

	void OpenStageSelectTimer(){
		timerDown = true;
		_timer = 20;
		stageSelectTimer.SetActive(true);
		// The cast truncates, so 20 shows as "20" and 19.4 later shows as "19".
		stageTimerLabel.text = ((int)_timer).ToString();
	}

	/// <summary>
	/// The stage arguments are indexes into stageSelectManager.stageSelectSelectables, and the
	/// preset arguments run from 0 to 2. Slot 0 of each label array shows player 1, and slot 1
	/// shows player 2.
	/// </summary>
	public void OpenSortStage(int _stage1, int _stage2, bool _isP1Choosed, int _presset1, int _presset2,bool _enableInterventionP1,bool _enableInterventionP2){
		sortingStage = true;
		sortStageAGO.SetActive(true);
		sortStageAnim.SetTrigger(a_Open);

		if(_isP1Choosed){
			// Invoke calls the method by name after 2 seconds, so renaming SortStageP1 or
			// SortStageP2 breaks the reveal without a compile error.
			Invoke("SortStageP1",2);
		}else{
			Invoke("SortStageP2",2);
		}

		string[] _inter = new string[2];

		// Intervention reads on only when it is enabled and the preset is not 2. With preset 2 it
		// reads off even when enabled.
		if(_enableInterventionP1 && _presset1 != 2){
			_inter[0] = lang.UIGetRow(on)._TEXT;
		}else{
			_inter[0] = lang.UIGetRow(off)._TEXT;
		}

		if(_enableInterventionP2 && _presset2 != 2){
			_inter[1] = lang.UIGetRow(on)._TEXT;
		}else{
			_inter[1] = lang.UIGetRow(off)._TEXT;
		}

		stagesSprites[0].spriteName = GetStageSprite(_stage1);
		stagesPressets[0].text = lang.UIGetRow(s_hazards)._TEXT + " " + lang.UIGetRow(GetStagePressetText(_presset1))._TEXT;
		stagesIntervention[0].text = lang.UIGetRow(s_intervention)._TEXT + " " + _inter[0];

		stagesSprites[1].spriteName = GetStageSprite(_stage2);
		stagesPressets[1].text = lang.UIGetRow(s_hazards)._TEXT + " " + lang.UIGetRow(GetStagePressetText(_presset2))._TEXT;
		stagesIntervention[1].text = lang.UIGetRow(s_intervention)._TEXT + " " + _inter[1];
		
		FillOnlineInfos();
	}

	void FillOnlineInfos(){
        if (MatchmakingController.Instance != null)
        {
            if (MatchmakingController.Instance.mySelf != null)
            {
                // Slot 0 shows player 1 (the host) and slot 1 player 2 (the client), as the picks.
                namesInStage[(MatchmakingController.Instance.isClient) ? 1 : 0].text = MatchmakingController.Instance.mySelf.nickName;
            }

            if (MatchmakingController.Instance.opponent != null)
            {
                // The opponent takes the other slot: a host writes the opponent to slot 1, and a
                // client writes it to slot 0.
                namesInStage[(!MatchmakingController.Instance.isClient) ? 1 : 0].text = MatchmakingController.Instance.opponent.nickName;
            }
        }        
	}

	/// <summary>
	/// Any index other than 0, 1 or 2 returns string.Empty.
	/// </summary>
	string GetStagePressetText(int _index){
		string returnValue = string.Empty;
		if(_index == 0){
			returnValue = s_hard;
		}else if(_index == 1){
			returnValue = s_medium;
		}else if(_index == 2){
			returnValue = s_easy;
		}

		return returnValue;
	}

	/// <summary>
	/// Reads the stage at _index in the manager's selectable list. A stage with no branch here
	/// gives string.Empty.
	/// </summary>
	string GetStageSprite(int _index){
		string returnValue = string.Empty;
		if(stageSelectManager.stageSelectSelectables[_index] == Stages.LastResort){
			returnValue = s_lastresort;
		}else if(stageSelectManager.stageSelectSelectables[_index] == Stages.TroningStage){
			returnValue = s_troning;
		}else if(stageSelectManager.stageSelectSelectables[_index] == Stages.Goryland){
			returnValue = s_goryland;
		}else if(stageSelectManager.stageSelectSelectables[_index] == Stages.VIPGig){
			returnValue = s_vipgig;
		}else if(stageSelectManager.stageSelectSelectables[_index] == Stages.CrimsonStreet){
			returnValue = s_crimson;
		}else if(stageSelectManager.stageSelectSelectables[_index] == Stages.WinterHouse){
			returnValue = s_winter;
		}else if(stageSelectManager.stageSelectSelectables[_index] == Stages.Random){
			returnValue = s_random;
		}
			
		return returnValue;
	}

	void SortStageP1(){
		sortStageAnim.SetTrigger(a_StagePlayer1);
	}

	void SortStageP2(){
		sortStageAnim.SetTrigger(a_StagePlayer2);
	}
	
	public void OnExitScreen (StageNavigationType _navigationType, int _index, int _subIndex){
	}
	
	public void OnSwapScreen (StageNavigationType _navigationType, int _index, int _subIndex){
	}

	void DisablePresets(){
		for (int i = 0; i < presetsText.Length; i++)
		{
			presetsText[i].SetActive(false);
		}
	}

	/// <summary>
	/// Random stages leave the panel as it is; the callers hide the info group for them.
	/// </summary>
	void SetPanelInfos(int _index, Stages stage){
		if(stage == Stages.Random){
			
		}else{
			g2upanel(_index, stage);
		}
	}

	/// <summary>
	/// The row key is _actualStage's enum name, an underscore, and the preset, so Goryland with
	/// preset 1 reads row Goryland_1. The stage parameter is not part of the key. int.Parse throws
	/// if either cell is not a whole number.
	/// </summary>
	void g2upanel(int _index, Stages stage){
        DisablePresets();
        int _hazards;
        int _objects;

		_hazards = int.Parse(Google2u.StagesPanel.Instance.GetRow(_actualStage + "_" + _index)._HAZARDS);
		_objects = int.Parse(Google2u.StagesPanel.Instance.GetRow(_actualStage + "_" + _index)._OBJECTS);      
      
        // With intervention enabled, the text for the current preset shows. Otherwise the text at
        // index 2 shows for every preset.
        if (stageSelectManager.enableIntervention){
			presetsText[_index].SetActive(true);
        }else{
			presetsText[2].SetActive(true);      
        }
		// Each count is set on the animator before its trigger fires, so the triggered transition
		// sees the new value.
		infoPanelAnim.SetInteger(a_hazard, _hazards);
		infoPanelAnim.SetTrigger(a_hazardcall);
		infoPanelAnim.SetInteger(a_obj, _objects);
		infoPanelAnim.SetTrigger(a_objcall);
	}
	
	/// <summary>
	/// In online modes, asks the manager whether the player caused the timeout and logs the answer.
	/// In every mode, it stops the countdown.
	/// </summary>
	void TimeOut(){
		if(Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked){
			bool _playerCaused = stageSelectManager.CheckSelection();
			Debug.Log("Player caused timeout = " + _playerCaused);
		}
		timerDown = false;
		Debug.Log("Timeout!");
	}


	void Update(){
        // Nothing runs while the opponent is unknown or still reports being at stage selection.
        if(MatchmakingController.Instance.opponent == null || MatchmakingController.Instance.opponent.isAtStageSelection())
        {
            return;
        }
		if(timerDown && !sortingStage){
			_timer -= Time.deltaTime;
			stageTimerLabel.text = ((int)_timer).ToString();
			if(_timer < 0){
				if(stageSelectManager){
					stageSelectManager.ConfirmStage();
				}
			}
		}
	}

	/// <summary>
	/// TutorialStage shares the troning name key, Random shows "???", and any other stage gives
	/// string.Empty.
	/// </summary>
	string GetStageName(Stages _stage){
		string _value = string.Empty;
	
		switch (_stage)
		{
			case Stages.LastResort:
				_value = lang.UIGetRow(lastResortName)._TEXT;
				break;
			case Stages.TroningStage:
				_value = lang.UIGetRow(troningName)._TEXT;
				break;
			case Stages.TutorialStage:
				_value = lang.UIGetRow(troningName)._TEXT;
				break;
			case Stages.Goryland:
				_value = lang.UIGetRow(goryland)._TEXT;
				break;
			case Stages.VIPGig:
				_value = lang.UIGetRow(vipgig)._TEXT;
				break;
			case Stages.CrimsonStreet:
				_value = lang.UIGetRow(crimsonstreet)._TEXT;
				break;
			case Stages.WinterHouse:
				_value = lang.UIGetRow(winterhouse)._TEXT;
				break;
			case Stages.Random:
				_value = "???";
				break;
			default:
				break;
		}
		return _value;
	}
	
	void OnDestroy(){
		if(MatchmakingController.Instance){
			MatchmakingController.Instance.OnReceivedOponnentInfo -= FillOnlineInfos;
		}

		if(stageSelectManager != null){
			stageSelectManager.OnChangeSelected -= OnChangeSelected;
			stageSelectManager.OnSelectButton -= OnSelectButton;
			stageSelectManager.OnEnterScreen -= OnEnterScreen;
			stageSelectManager.OnExitScreen -= OnExitScreen;
			stageSelectManager.OnSwapScreen -= OnSwapScreen;
			stageSelectManager.OnSwapIntervention -= StageSelectManager_OnSwapIntervention;
			stageSelectManager.OnStageSelectOnline -= OpenSortStage;
		}else{
			print("No Manager in UI_StageSelectScreen");
		}
	}

	/// <summary>
	/// Serializable so the inspector can fill it. It holds a category button and the option buttons
	/// under it, indexed by category in OnChangeSelected.
	/// </summary>
	[System.Serializable]
	public class CustomSelectObject{		
		public UI_StageSelectItem customCategory;
		public UI_StageSelectItem[] customOptionItems;
	}
}
