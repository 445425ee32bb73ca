/*
 * Plays fights through scripted commands and checks the fighters' state. A fight starts either
 * from a quick-start command or from FlowControl's selections and start methods. Game.Do then
 * sends pad input and test commands such as hit, dismember, heal, gutsstart and gameend. P reads a
 * player's ControlsScript from UFE, and AssertFight checks the scene, both characters and which
 * side has the AI.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class FightTests
{
	static ControlsScript P(int playerNum)
	{
		return Game.Find<UFE>().GetControlsScript(playerNum);
	}

	static void QuickStart(string mode)
	{
		Game.Start();
		Game.Do("start", "quick " + mode);
	}

	static void AssertFight(Characters p1, Characters p2, bool versusAI)
	{
		// The active scene's name must equal the selected stage's enum name. P1 is always human,
		// and only P2's AI flag varies.
		Assert.Equal(FlowControl.Instance.selectedStage.ToString(), SceneManager.GetActiveScene().name);
		Assert.Equal(p1, P(1).myInfo.characterID);
		Assert.Equal(p2, P(2).myInfo.characterID);
		Assert.False(P(1).isIA);
		Assert.Equal(versusAI, P(2).isIA);
	}

	[Fact]
	public void QuickStartFightTakesPadInputForMovementJumpCrouchAndMoves()
	{
		QuickStart("single");
		AssertFight(Characters.Jack, Characters.Maromba, true);
		Assert.True(Game.Find<HazardsManager>().mediumHazards.activeSelf);
		Assert.Equal("Hidden/FightOutline", Camera.main.replacementShader.name);
		ControlsScript p1 = P(1);
		float x = p1.transform.position.x;
		Game.Do("hold right 30");
		// Holding right walks P1 more than one unit forward.
		Assert.True(p1.transform.position.x > x + 1f);
		Game.Do("hold up 10");
		Assert.False(p1.myPhysicsScript.isGrounded);
		Game.Do("wait 1");
		// Up leaves the ground, and a second later P1 has landed again.
		Assert.True(p1.myPhysicsScript.isGrounded);
		Game.Do("hold down 5");
		Assert.Equal(PossibleStates.Crouch, p1.currentState);
		// Holding down both crouches and starts the Sweep move; after a second's wait, x starts
		// Punch.
		Assert.Equal("Sweep", p1.myMoveSetScript.lastMove);
		Game.Do("wait 1", "x");
		Assert.Equal("Punch", p1.myMoveSetScript.lastMove);
		// A later down press starts the down move again.
		Game.Do("down");
		Assert.Equal("Sweep", p1.myMoveSetScript.lastMove);
		// Crouched, down-forward does not walk.
		x = p1.transform.position.x;
		Game.Do("hold down+right 40");
		// Up to half a unit of drift is allowed.
		Assert.True(p1.transform.position.x < x + 0.5f);
	}

	[Fact]
	public void StageSelectStoryTrainingTutorialAndQuickStartsFightTheSelection()
	{
		Game.Start();
		Game.Do("start");
		FlowControl flow = FlowControl.Instance;
		flow.gameMode = GameModeType.Multiplayer_LocalVersus;
		flow.selectedCharP1 = Characters.Svet;
		flow.selectedCharP2 = Characters.Risa;
		flow.selectedStage = Stages.Goryland;
		// Setting the selections by hand and calling StartGame skips the menus; the short wait
		// comes before the check.
		flow.StartGame();
		Game.Do("wait 0.1");
		AssertFight(Characters.Svet, Characters.Risa, false);

		flow.gameMode = GameModeType.SinglePlayer_StoryMode;
		flow.selectedCharP1 = Characters.Ana;
		flow.ResetStoryModeProgress();
		flow.SetupStoryMode();
		// Story progress is reset and set up before the start, and the first story opponent is an
		// AI Jack.
		flow.StartGameStoryMode();
		Game.Do("wait 0.1");
		AssertFight(Characters.Ana, Characters.Jack, true);

		flow.gameMode = GameModeType.SinglePlayer_Pratice;
		flow.ChangeGameplayScene(Stages.TroningStage);
		// Practice keeps the previous picks, Ana against an AI Jack, on the chosen stage.
		flow.StartGame();
		Game.Do("wait 0.1");
		AssertFight(Characters.Ana, Characters.Jack, true);

		flow.StartGameTutorial();
		Game.Do("wait 0.1");
		Assert.Equal("TutorialStage", SceneManager.GetActiveScene().name);

		foreach (string quick in new[] { "multi", "online" })
		{
			// The menu scene is reloaded each time, so both quick starts begin from it. Each gives
			// Jack against Maromba, with no AI.
			SceneManager.LoadScene(Scenes.menu);
			Game.Do("wait 0.1", "quick " + quick);
			AssertFight(Characters.Jack, Characters.Maromba, false);
		}
	}

	/// <summary>Continue moves on after a win only; the last win marks the character on story mode's character select.</summary>
	[Fact]
	public void StoryModeMovesOnAfterAWinAndItsLastWinIsSaved()
	{
		Game.Start();
		Game.Do("start", "confirm", "confirm", "wait 1.5", "confirm", "wait 4", "gameend p1", "continue");
		Assert.Equal(Characters.Svet, P(2).myInfo.characterID);
		// A loss followed by continue leaves the section at 1, where the earlier win put it.
		Game.Do("gameend p2", "continue");
		Assert.Equal(1, FlowControl.Instance.storyModeSection);
		FlowControl.Instance.storyModeSection = 7;
		FlowControl.Instance.StartGameStoryMode();
		Game.Do("wait 0.1", "gameend p1");
		Game.Start(true);
		Game.Do("start", "confirm", "confirm", "wait 1.5");
		GameObject mark = Game.Find<UI_CharSelectScreen>().storyCharSelectStats[0].storyModeCompleted;
		// After Game.Start(true) and the story path, the mark still shows on the first character,
		// so the finished run was kept. Moving right hides the mark.
		Assert.True(mark.activeSelf);
		Game.Do("right");
		Assert.False(mark.activeSelf);
	}

	/// <summary>Arms pick a group of four stances, legs one within it: every combination has its own.</summary>
	[Fact]
	public void DismemberAndHealReachAllSixteenStancesAndAHealMoveDefersTheChange()
	{
		QuickStart("multi");
		ControlsScript p1 = P(1);
		string[] limbs = { "armleft", "armright", "legleft", "legright" };
		HashSet<CombatStances> seen = new HashSet<CombatStances>();
		// Bit i of mask heals limb i when set and dismembers it when clear, following the order in
		// limbs. The low two bits are the arms and the high two are the legs.
		for (int mask = 0; mask < 16; mask++)
		{
			for (int i = 0; i < 4; i++)
			{
				Game.Do(((mask >> i) & 1) == 1 ? "heal p1 " + limbs[i] : "dismember p1 " + limbs[i]);
			}
			// Each pair maps both limbs to 0, only the left to 1, only the right to 2 and none to
			// 3, and the stance is arms * 4 + legs. Mask 6 keeps the right arm and left leg,
			// giving arms 2, legs 1 and stance 9.
			int arms = (mask & 3) == 3 ? 0 : (mask & 3) == 1 ? 1 : (mask & 3) == 2 ? 2 : 3;
			int legs = (mask >> 2) == 3 ? 0 : (mask >> 2) == 1 ? 1 : (mask >> 2) == 2 ? 2 : 3;
			Assert.Equal((CombatStances)(arms * 4 + legs), p1.currentStance);
			Assert.Equal(p1.currentStance, p1.MoveSet.currentStance);
			Assert.Equal(p1.GetPossibleLimbsList().Count, p1.currentNumberOfLimbs);
			seen.Add(p1.currentStance);
		}
		// Each of the sixteen masks gives a different stance.
		Assert.Equal(16, seen.Count);

		// All limbs are healed after the loop. Losing the left arm and pressing lb+rb starts Heal:
		// currentStance is restored at once, while the move set keeps the one-arm stance for
		// another half second.
		Game.Do("dismember p1 armleft", "hold lb+rb 1", "heal p1 armleft");
		Assert.Equal("Heal", p1.myMoveSetScript.lastMove);
		Assert.Equal(CombatStances.Stance1, p1.currentStance);
		Assert.Equal(CombatStances.Stance9, p1.MoveSet.currentStance);
		Game.Do("wait 0.5");
		Assert.Equal(CombatStances.Stance1, p1.MoveSet.currentStance);
	}

	[Fact]
	public void DuringTheGutsPanelTheHumanPicksTheOpponentsLimbAndALostLimbFails()
	{
		QuickStart("multi");
		ControlsScript p1 = P(1), p2 = P(2);
		List<Members> failed = new List<Members>();
		// Records the limb of each failed member choice.
		Game.Find<UFE>().OnGutsMemberChoiceFailed += (member, player) => failed.Add(member);
		float x = p1.transform.position.x;
		Game.Do("dismember p2 armright", "gutsstart p1", "hold right 20", "y");
		// While the guts panel is up, holding right does not move P1.
		Assert.Equal(x, p1.transform.position.x);
		// y chose P2's already lost right arm, which failed and left no choice set. b then x
		// settle on the right leg.
		Assert.Equal(new[] { Members.ArmRight }, failed);
		Assert.False(p1.memberToDismemberSet);
		Game.Do("b", "x");
		Assert.Equal(Members.LegRight, p2.memberToDismember);
		Game.Do("gutsend p1");
		Assert.False(p2.legRight);
		// With both right limbs gone, the two remaining limbs are listed as 1 and 3.
		Assert.Equal(new[] { 1, 3 }, p2.GetPossibleLimbsList());
	}

	[Fact]
	public void TheAIPicksByItsChancesAndAvoidsTheLimbThatTheHumanBlocks()
	{
		QuickStart("single");
		ControlsScript p1 = P(1);
		AIAdvancedOptions chances = Game.Find<UFE>().aiInfo.advancedOptions;
		chances.memberChoiceAttemptChance = 0f;
		Game.Do("gutsstart p2", "wait 1.5");
		// With no attempt chance, the AI picks nothing during its guts panel.
		Assert.Equal(Members.None, p1.memberToDismember);

		chances.memberChoiceAttemptChance = 1f;
		chances.memberChoiceReactiveChance = 0f;
		Game.Do("gutsend p2", "dismember p1 armleft", "gutsstart p2", "wait 1.5");
		Assert.True(p1.HasLimb(p1.memberToDismember));
		// Always attempting but never reactive, the AI picks a limb that P1 still has, never the
		// lost left arm.
		Assert.NotEqual(Members.ArmLeft, p1.memberToDismember);

		// Reactive and successful: the AI waits for the block, then strikes another limb.
		chances.memberChoiceReactiveChance = 1f;
		chances.memberChoiceSuccessChance = 1f;
		Game.Do("gutsend p2", "heal p1 armleft", "heal p1 armright", "heal p1 legleft", "heal p1 legright");
		Game.Do("dismember p1 armright", "dismember p1 legleft", "dismember p2 armleft", "dismember p2 armright");
		// After this, P1 keeps only the left arm and the right leg.
		Game.Do("gutsstart p2", "wait 1.5");
		Assert.Equal(Members.None, p1.memberToDismember);
		Game.Do("hold left+x 1");
		Assert.Equal(Members.ArmLeft, p1.memberToBlock);
		// Holding left+x blocks the left arm, so the AI takes the right leg, the only other limb.
		Assert.Equal(Members.LegRight, p1.memberToDismember);

		// With the blocked limb the only one left, there is nothing to pick.
		Game.Do("gutsend p2", "gutsstart p2", "hold left+x 1", "wait 1");
		Assert.Equal(Members.ArmLeft, p1.memberToBlock);
		Assert.Equal(Members.None, p1.memberToDismember);
	}

	[Fact]
	public void AGutsBlockOfTheChosenLimbCostsTheTablesUPoints()
	{
		QuickStart("multi");
		Game.Do("p2 start", "dismember p1 armleft", "dismember p1 armright");
		ControlsScript p2 = P(2);
		List<Upoints> uses = new List<Upoints>();
		Game.Find<UFE>().OnUPointUse += (player, use) => uses.Add(use);
		Assert.Equal(2, p2.myInfo.currentUPoint);
		// P1 chooses with x and P2 holds right+x to block. P2 keeps the left arm, one gutsblock
		// use is raised, and the BlockGuts cost from the table comes off P2's points.
		Game.Do("gutsstart p1", "x", "hold p2 right+x 1", "gutsend p1");
		Assert.True(p2.armLeft);
		Assert.True(p2.gutsBlockConfirmed);
		Assert.Equal(new[] { Upoints.gutsblock }, uses);
		Assert.Equal(2 - Google2u.G2U_Data_UPointRequired.Instance.GetRow("BlockGuts")._UPoint_Required, p2.myInfo.currentUPoint);

		// Without the U-points the block is not taken and the limb comes off.
		Game.Do("gutsstart p1", "x", "hold p2 right+x 1", "gutsend p1");
		Assert.False(p2.memberToBlockSet);
		Assert.False(p2.armLeft);
	}

	[Fact]
	public void BloodAndLimbsRemovedFollowDismembersHitsAndRoundEnd()
	{
		QuickStart("multi");
		ControlsScript p1 = P(1), p2 = P(2);
		BloodOptions blood = UFE.config.bloodOptions;
		// A lost or unknown limb, or a hazard not in the running set, takes nothing.
		Game.Do("dismember p2 legleft", "dismember p2 legleft", "dismember p2 foo", "hazard p2 saw1 legleft", "hazard p2 laser armleft");
		// Only the first left-leg dismember counts: one limb removed and one dismember's worth of
		// blood.
		Assert.Equal(1, p1.limbsRemoved);
		Assert.Equal(blood.dismemberBloodValue, p2.bloodLost);
		Game.Do("hit p1 punch", "hit p1 guts");
		// The two hits together add one hitBloodValue to P2, and P1 loses no blood.
		Assert.Equal(blood.dismemberBloodValue + blood.hitBloodValue, p2.bloodLost);
		Assert.Equal(0, p1.bloodLost);
		// One limb lost: 2.5 s of bleeding count as 2 s at round end.
		Game.Do("wait 2.5");
		int before = p2.bloodLost;
		Game.Do("roundend p1");
		// Round end adds hitPerSecondBloodValue for each whole second bled and gives the round to
		// P1.
		Assert.Equal(before + 2 * blood.hitPerSecondBloodValue, p2.bloodLost);
		Assert.Equal(0, p1.bloodLost);
		Assert.Equal(1, p1.roundsWon);
	}

	[Fact]
	public void LandedMovesFillTheGaugeAndOnlyAFullGaugeStartsThePadsGutsMove()
	{
		QuickStart("multi");
		ControlsScript p1 = P(1);
		Game.Do("hit p1 punch", "hit p1 uppercut", "rt");
		// A punch and an uppercut land 55 gauge points; rt with the gauge below full starts no
		// move.
		Assert.Equal(55f, p1.myInfo.currentGaugePoints);
		Assert.Equal("", p1.myMoveSetScript.lastMove);
		Game.Do("hit p1 uppercut", "hit p1 uppercut", "rt");
		Assert.Equal("Guts", p1.myMoveSetScript.lastMove);
		// Two more uppercuts fill the gauge; rt then starts Guts and empties the gauge to 0.
		Assert.Equal(0f, p1.myInfo.currentGaugePoints);
	}

	[Fact]
	public void UpShortensTheTimeDownToTheQuickStandTime()
	{
		QuickStart("multi");
		ControlsScript p1 = P(1);
		Game.Do("hit p2 sweep", "wait 0.5");
		// P2's sweep knocks P1 down, and up stands P1 at once.
		Assert.Equal(PossibleStates.Down, p1.currentState);
		Game.Do("up");
		Assert.Equal(PossibleStates.Stand, p1.currentState);
	}

	[Fact]
	public void TheChosenSkinSchemeColoursTheModelAndAttachesItsObjects()
	{
		Game.Start();
		Game.Do("start");
		FlowControl flow = FlowControl.Instance;
		flow.selectedCharP1 = flow.selectedCharP2 = Characters.Jack;
		flow.selectedAltColor[0] = 2;
		// Both players are Jack, P1 on scheme 2 and P2 on scheme 0.
		flow.selectedAltColor[1] = 0;
		flow.StartGame();
		Game.Do("wait 0.1");
		ChangeSkinHelper skin1 = P(1).character.GetComponent<ChangeSkinHelper>();
		ChangeSkinHelper skin2 = P(2).character.GetComponent<ChangeSkinHelper>();
		ProceduralMaterial body1 = (ProceduralMaterial)skin1.skinMeshs[0].materials[0];
		ProceduralMaterial body2 = (ProceduralMaterial)skin2.skinMeshs[0].materials[0];
		// Colour channel n + 1 of the body's procedural material takes GetColor(scheme, n), and
		// the AltColor float is 1.
		Assert.Equal(skin1.altColorManager.GetColor(2, 0), body1.GetProceduralColor("Color1"));
		Assert.Equal(skin1.altColorManager.GetColor(2, 2), body1.GetProceduralColor("Color3"));
		Assert.Equal(1f, body1.GetProceduralFloat("AltColor"));
		Assert.Equal(skin2.altColorManager.GetColor(0, 1), body2.GetProceduralColor("Color2"));
		AttachedSkinObjects head = skin1.attachedSkinObjects[0];
		// Scheme 2 adds a second head object and hides the default one; scheme 0 keeps the head's
		// single child.
		Assert.Equal(2, head.transform.childCount);
		Assert.False(head.defaultObject.activeSelf);
		Assert.Equal(1, skin2.attachedSkinObjects[0].transform.childCount);

		skin1.SetupAlternativeColor(0);
		Game.Do("wait 0.1");
		// Switching P1 to scheme 0 removes the extra object, shows the default one and recolours
		// the body.
		Assert.Equal(1, head.transform.childCount);
		Assert.True(head.defaultObject.activeSelf);
		Assert.Equal(skin1.altColorManager.GetColor(0, 0), body1.GetProceduralColor("Color1"));
	}
}
