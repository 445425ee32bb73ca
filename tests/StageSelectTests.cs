/*
 * Drives the stage select screen with scripted inputs and checks its highlights, labels, events
 * and the flow state it writes. Each test calls Open to start a game, set single-player mode and
 * enter the screen. It then feeds commands through Game.Do and reads the results from the screen's
 * fields and FlowControl.Instance. Navigation is watched through the stage select manager's
 * OnChangeSelected and OnSelectAllButtons events, which report a type, an index, a sub index and a
 * stage.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StageSelectTests
{
	/// <summary>Player 1 joins and the screen opens as character select's ready timer opens it.</summary>
	static UI_StageSelectScreen Open(SpecialModes special = SpecialModes.None)
	{
		Game.Start();
		Game.Do("start");
		FlowControl.Instance.gameMode = GameModeType.SinglePlayer_IA;
		FlowControl.Instance.specialMode = special;
		Game.Find<GeneralManager>().GoToStageSelect();
		// The wait lets the screen finish opening before its items are read.
		Game.Do("wait 1");
		return Game.Find<UI_StageSelectScreen>();
	}

	static bool Highlighted(UI_StageSelectItem item)
	{
		return item.GetComponent<Animator>().GetBool("Highlighted");
	}

	[Fact]
	public void StagesPresetsAndInterventionShowAndConfirmStartsTheFight()
	{
		UI_StageSelectScreen screen = Open();
		Assert.True(Highlighted(screen.stageSelectItems[0]));
		Assert.True(Highlighted(screen.presetSelectItems[0]));
		Assert.Equal("Ostatni Kurort", screen.stageName.text);
		// Two rights move from stage 0 to stage 2, and two downs move from preset 0 to preset 2.
		Game.Do("right", "right", "down", "down", "rb");
		Assert.True(Highlighted(screen.stageSelectItems[2]));
		Assert.False(Highlighted(screen.stageSelectItems[0]));
		Assert.Equal("Krwawolandia", screen.stageName.text);
		// The slider is the stage index over the last index, 6, so index 2 gives 2/6, about 0.333.
		Assert.Equal(2f / 6f, screen.slider.value, 3);
		Assert.True(Highlighted(screen.presetSelectItems[2]));
		Assert.Equal(2, screen.infoPanelAnim.GetInteger("hazard"));
		Assert.Equal(3, screen.infoPanelAnim.GetInteger("obj"));
		Assert.Equal("Wył.", screen.interventionToggle.text);
		Assert.True(screen.presetsText[2].activeSelf);

		List<Stages> picks = new List<Stages>();
		// Only the stage argument is kept, so one confirm must raise the event exactly once.
		screen.stageSelectManager.OnSelectAllButtons += (type, index, sub, stage) => picks.Add(stage);
		Game.Do("confirm");
		Assert.Equal(new[] { Stages.Goryland }, picks);
		Assert.True(screen.stageSelectItems[2].GetComponent<Animator>().GetBool("Pressed"));
		FlowControl flow = FlowControl.Instance;
		Assert.Equal(Stages.Goryland, flow.selectedStage);
		Assert.Equal(HazardLevel.Easy, flow.hazardLevel);
		Assert.False(flow.intervention);
		// After the wait, the confirm has loaded the scene named after the chosen stage.
		Game.Do("wait 1");
		Assert.Equal("Goryland", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void EachNavigationTypeStaysWithinItsBounds()
	{
		UI_StageSelectScreen screen = Open();
		List<string> moves = new List<string>();
		screen.stageSelectManager.OnChangeSelected += (type, index, sub, stage) => moves.Add(type + " " + index + " " + sub);
		// Left and up start at the edges, so they add no moves. Of the seven rights only six move,
		// stopping at stage 6.
		Game.Do("left", "up");
		for (int i = 0; i < 7; i++)
		{
			Game.Do("right");
		}
		Assert.True(screen.arrowAnimator.GetCurrentAnimatorStateInfo(1).IsName("animation_hideright"));
		// The third down stays on preset 2. After the shoulder button, focus is on the custom
		// categories, which run from 0 to 3 and stop there.
		Game.Do("down", "down", "down", "lb", "up", "down", "down", "down", "down", "up", "up", "up");
		// Confirm opens the options of category 0, whose sub index runs from 0 to 2. The first
		// cancel returns to the category, and the later inputs add no moves.
		Game.Do("confirm", "left", "right", "right", "right", "cancel", "cancel", "right");
		Assert.Equal(new[]
		{
			"Stage 1 0", "Stage 2 0", "Stage 3 0", "Stage 4 0", "Stage 5 0", "Stage 6 0",
			"PresetOptions 1 0", "PresetOptions 2 0",
			"CustomCategories 0 0", "CustomCategories 1 0", "CustomCategories 2 0", "CustomCategories 3 0",
			"CustomCategories 2 0", "CustomCategories 1 0", "CustomCategories 0 0",
			"CustomOptions 0 0", "CustomOptions 0 1", "CustomOptions 0 2", "CustomCategories 0 0",
		}, moves);
		Assert.True(Highlighted(screen.customSelectObject[0].customOptionItems[2]));
		// Left reaching stage 5 shows that focus has gone back to the stage row at index 6.
		Game.Do("left");
		Assert.Equal("Stage 5 0", moves[moves.Count - 1]);
		Assert.True(screen.arrowAnimator.GetCurrentAnimatorStateInfo(1).IsName("animation_showright"));
	}

	[Fact]
	public void CancelReturnsToCharacterSelectAndThePresetIsRemembered()
	{
		UI_StageSelectScreen screen = Open();
		GeneralManager gm = Game.Find<GeneralManager>();
		// An inactive object set as charSelect lets the test see cancel turn it on.
		gm.charSelect = new GameObject("CharSelect");
		gm.charSelect.SetActive(false);
		List<MenuStates> exits = new List<MenuStates>();
		FlowControl.Instance.OnExitState += state => exits.Add(state);
		// Down picks preset 1 before cancel, so the reopened screen should still hold it.
		Game.Do("down", "cancel", "wait 1");
		Assert.Equal(new[] { MenuStates.Stage }, exits);
		Assert.True(gm.charSelect.activeSelf);
		Assert.False(gm.stageSelect.activeSelf);

		gm.GoToStageSelect();
		Game.Do("wait 1");
		Assert.True(Highlighted(screen.presetSelectItems[1]));
		Assert.False(Highlighted(screen.presetSelectItems[0]));
		Game.Do("confirm");
		// Preset 1 gives Medium hazard with intervention on, unlike preset 2 in the first test.
		Assert.Equal(HazardLevel.Medium, FlowControl.Instance.hazardLevel);
		Assert.True(FlowControl.Instance.intervention);
	}

	[Fact]
	public void RandomAndHazardOnlyHideThePanelAndRandomPicksAStage()
	{
		UI_StageSelectScreen screen = Open();
		// Six rights reach index 6, which shows no stage info and the name "???".
		for (int i = 0; i < 6; i++)
		{
			Game.Do("right");
		}
		Assert.False(screen.stageInfoGroup.activeSelf);
		Assert.Equal("???", screen.stageName.text);
		Game.Do("left");
		Assert.True(screen.stageInfoGroup.activeSelf);
		Assert.True(Highlighted(screen.presetSelectItems[0]));

		UI_StageSelectScreen hazardOnly = Open(SpecialModes.HazardOnly);
		// In HazardOnly mode the info group is hidden from the start, at stage 0.
		Assert.False(hazardOnly.stageInfoGroup.activeSelf);
		for (int i = 0; i < 6; i++)
		{
			Game.Do("right");
		}
		// Confirming the random entry resolves to a concrete stage from the manager's selectable
		// list, and the hazard level is Hard here.
		Game.Do("confirm");
		Stages picked = FlowControl.Instance.selectedStage;
		Assert.NotEqual(Stages.Random, picked);
		Assert.Contains(picked, hazardOnly.stageSelectManager.stageSelectSelectables);
		Assert.Equal(HazardLevel.Hard, FlowControl.Instance.hazardLevel);
	}
}
