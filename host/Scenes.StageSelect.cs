/*
 * Builds the stage select screen: an inactive manager object that GeneralManager switches and an
 * inactive panel holding the stages, presets, custom options and online pick display. StageItem
 * makes each selectable item: an Animator, an optional table label and a UI_StageSelectItem. Text
 * reads one table row so that two rows can be joined. Parallel arrays are filled by index, so
 * selectables, sprites, category keys and per-player arrays must keep matching lengths and order.
 */
using Google2u;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// A null key skips the label, so stage tiles get only a sprite and categories with a null key
	/// stay unlabelled.
	/// </summary>
	static UI_StageSelectItem StageItem(string name, Transform parent, string key = null)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<Animator>();
		if (key != null)
		{
			go.AddComponent<UILabel>().text = poPO.Instance.GetRow(key)._TEXT;
		}
		return go.AddComponent<UI_StageSelectItem>();
	}

	/// <summary>
	/// This is the same lookup that Label uses, but it returns a string so that two rows can be
	/// joined into one label.
	/// </summary>
	static string Text(string key)
	{
		return poPO.Instance.GetRow(key)._TEXT;
	}

	/// <summary>
	/// The stage select screen: the manager's object is the screen that GeneralManager switches;
	/// the panel with the stages, presets, info panel, arrows, slider and custom options is shown
	/// while it is enabled.
	/// </summary>
	static void BuildStageSelect(Transform root, GeneralManager gm)
	{
		GameObject panel = Obj("StageSelectMenu", root, false);
		GameObject managerGO = Obj("StageSelect", root, false);
		StageSelectManager manager = managerGO.AddComponent<StageSelectManager>();
		// Both objects start inactive. Only the manager's object goes into gm.stageSelect; the
		// panel is reached through stageSelectMenuGO.
		manager.stageSelectMenuGO = panel;
		manager.stageSelectSelectables = new[] { Stages.LastResort, Stages.TroningStage, Stages.Goryland, Stages.VIPGig, Stages.CrimsonStreet, Stages.WinterHouse, Stages.Random };
		gm.stageSelect = managerGO;

		UI_StageSelectScreen screen = panel.AddComponent<UI_StageSelectScreen>();
		screen.stageSelectManager = manager;
		screen.stageName = Label("StageName", panel.transform);

		Transform stages = Obj("Stages", panel.transform).transform;
		string[] sprites = { "img_last", "img_troning", "img_gory", "img_vip", "img_crimson", "img_snow", "img_random" };
		screen.stageSelectItems = new UI_StageSelectItem[sprites.Length];
		// Item i takes selectable i's name and sprite i, so sprites must list as many entries as
		// stageSelectSelectables, in the same order. There are seven of each here.
		for (int i = 0; i < sprites.Length; i++)
		{
			screen.stageSelectItems[i] = StageItem(manager.stageSelectSelectables[i].ToString(), stages);
			screen.stageSelectItems[i].gameObject.AddComponent<UISprite>().spriteName = sprites[i];
		}

		screen.arrowAnimator = Obj("Arrows", panel.transform).AddComponent<Animator>();
		// Once set, these triggers show in ScreenPrinter output with a trailing '!', such as
		// hideleft!. They are reset after that one print.
		screen.arrowAnimator.AddTriggerTransition("hideleft", "animation_hideleft", 0);
		screen.arrowAnimator.AddTriggerTransition("showleft", "animation_showleft", 0);
		screen.arrowAnimator.AddTriggerTransition("hideright", "animation_hideright", 1);
		screen.arrowAnimator.AddTriggerTransition("showright", "animation_showright", 1);
		screen.slider = Obj("Slider", panel.transform).AddComponent<UISlider>();

		// The info panel: presets, what intervention each brings, and the hazard and object counts
		// (the animator's hazard and obj).
		screen.stageInfoGroup = Obj("StageInfo", panel.transform);
		screen.infoPanelAnim = screen.stageInfoGroup.AddComponent<Animator>();
		Label("HazardLevel", screen.stageInfoGroup.transform, "diff_info1");
		screen.presetSelectItems = new[]
		{
			StageItem("Hard", screen.stageInfoGroup.transform, "diff_1"),
			StageItem("Medium", screen.stageInfoGroup.transform, "diff_2"),
			StageItem("Easy", screen.stageInfoGroup.transform, "diff_3"),
		};
		string[] presetTexts = { "diff_1", "diff_2", "set16" };
		screen.presetsText = new GameObject[presetTexts.Length];
		for (int i = 0; i < presetTexts.Length; i++)
		{
			// Preset texts start inactive. Each joins the diff_info3 row, a space and its own row,
			// so entry 2 reads the diff_info3 text followed by the set16 text.
			screen.presetsText[i] = Obj("PresetText" + i, screen.stageInfoGroup.transform, false);
			screen.presetsText[i].AddComponent<UILabel>().text = Text("diff_info3") + " " + Text(presetTexts[i]);
		}

		UILabel intervention = Label("Intervention", panel.transform, "diff_info3");
		// The toggle's key is read once here from enableIntervention: set15 when it is true, set16
		// when it is false.
		screen.interventionToggle = Label("Toggle", intervention.transform, manager.enableIntervention ? "set15" : "set16");

		// Custom: a category per CustomLevel; Hazard and Host have option items.
		Transform custom = Obj("Custom", panel.transform).transform;
		// The loop indexes this array by i, so manager.customLevel may have at most four entries.
		// A null key leaves that category unlabelled.
		string[] categoryKeys = { "diff_info1", "diff_info3", null, null };
		screen.customSelectObject = new UI_StageSelectScreen.CustomSelectObject[manager.customLevel.Length];
		for (int i = 0; i < manager.customLevel.Length; i++)
		{
			UI_StageSelectScreen.CustomSelectObject category = new UI_StageSelectScreen.CustomSelectObject();
			category.customCategory = StageItem(manager.customLevel[i].ToString(), custom, categoryKeys[i]);
			category.customOptionItems = new UI_StageSelectItem[0];
			screen.customSelectObject[i] = category;
		}
		// Only indices 0 and 1 get option items, so customLevel needs at least two entries. Later
		// categories keep the empty array set above.
		Transform hazard = screen.customSelectObject[0].customCategory.transform;
		screen.customSelectObject[0].customOptionItems = new[] { StageItem("Hard", hazard, "diff_1"), StageItem("Medium", hazard, "diff_2"), StageItem("Easy", hazard, "diff_3") };
		Transform host = screen.customSelectObject[1].customCategory.transform;
		screen.customSelectObject[1].customOptionItems = new[] { StageItem("On", host, "set15"), StageItem("Off", host, "set16") };

		// Online: the pick timer and the reveal of both players' picks.
		screen.stageSelectTimer = Obj("StageTimer", panel.transform, false);
		screen.stageTimerLabel = screen.stageSelectTimer.AddComponent<UILabel>();
		screen.sortStageAGO = Obj("SortStage", panel.transform, false);
		screen.sortStageAnim = screen.sortStageAGO.AddComponent<Animator>();
		// Each array has one slot per player. The loop fills slot i under Player(i+1), with the
		// sprite on the pick object itself and the three labels as its children.
		screen.stagesSprites = new UISprite[2];
		screen.stagesPressets = new UILabel[2];
		screen.namesInStage = new UILabel[2];
		screen.stagesIntervention = new UILabel[2];
		for (int i = 0; i < 2; i++)
		{
			Transform pick = Obj("Player" + (i + 1), screen.sortStageAGO.transform).transform;
			screen.stagesSprites[i] = pick.gameObject.AddComponent<UISprite>();
			screen.namesInStage[i] = Label("Name", pick);
			screen.stagesPressets[i] = Label("Preset", pick);
			screen.stagesIntervention[i] = Label("Intervention", pick);
		}
	}
}
