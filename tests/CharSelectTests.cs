/*
 * Drives the menus to character select and checks how players join, move their cursors, pick
 * characters, skins and difficulty, and leave. Open boots afresh, replays one mode's menu path,
 * waits for the screen and subscribes a counter to the stage-select event, so each check starts
 * from a new session. Cursor positions are read from which tile shows a player's icon. Picks are
 * read from FlowControl's selected fields.
 */
using System;
using Google2u;
using InControl;
using UnityEngine;
using Xunit;

public class CharSelectTests
{
	/// <summary>
	/// Each array holds the menu inputs from the title to character select for one mode; Open
	/// replays them in order.
	/// </summary>
	static readonly string[] versus = { "start", "down", "confirm", "confirm" };
	static readonly string[] story = { "start", "confirm", "confirm" };
	static readonly string[] solo = { "start", "confirm", "down", "down", "confirm" };
	static readonly string[] training = { "start", "down", "down", "confirm", "confirm" };

	/// <summary>
	/// Counts the stage-select events since the last Open, which resets it to 0.
	/// </summary>
	static int stageSelects;

	/// <summary>Boots, takes the menu path and waits for character select to open.</summary>
	static UI_CharSelectScreen Open(string[] menu)
	{
		Game.Start();
		Game.Do(menu);
		Game.Do("wait 1.5");
		stageSelects = 0;
		Game.Find<CharSelectManager>().OnStageSelect += () => stageSelects++;
		return Game.Find<UI_CharSelectScreen>();
	}

	/// <summary>The tile that shows the icon (0: 1P, 1: 2P, 2: CPU).</summary>
	static int Tile(UI_CharSelectItem[] items, int icon)
	{
		// FindIndex gives -1 when no tile shows that icon.
		return Array.FindIndex(items, item => item.playerIconObject[icon].activeSelf);
	}

	static string Text(string key)
	{
		// Labels are checked against the text in the localisation table rather than against fixed
		// strings.
		return poPO.Instance.GetRow(key)._TEXT;
	}

	[Fact]
	public void LocalVersusPlayersJoinMovePickAndGoToStageSelect()
	{
		UI_CharSelectScreen screen = Open(versus);
		FlowControl flow = FlowControl.Instance;
		Assert.True(screen.p2pressstart.activeSelf);
		Game.Do("p2 start");
		Assert.Equal(0, Tile(screen.charSelectItems, 0));
		// P2 starts on tile 9. Right then down takes P1 from 0 through 1 to 6, and up then left
		// takes P2 from 9 through 4 to 3.
		Assert.Equal(9, Tile(screen.charSelectItems, 1));
		Assert.Equal("?", screen.charSelectStats[1].nameLabel.text);
		Game.Do("right", "down", "p2 up", "p2 left");
		Assert.Equal(6, Tile(screen.charSelectItems, 0));
		Assert.Equal(3, Tile(screen.charSelectItems, 1));
		Assert.Equal("Shao", screen.charSelectStats[0].nameLabel.text);
		Assert.Equal("Miranda", screen.charSelectStats[1].nameLabel.text);
		// P2's cancel undoes only P2's own pick and leaves P1's pick in place.
		Game.Do("confirm", "p2 confirm", "p2 cancel");
		Assert.Equal(Characters.Shao, flow.selectedCharP1);
		Assert.Equal(Characters.None, flow.selectedCharP2);
		Game.Do("p2 confirm", "wait 4");
		Assert.Equal(Characters.Miranda, flow.selectedCharP2);
		Assert.Equal(1, stageSelects);
		Assert.False(Game.Find<GeneralManager>().charSelect.activeSelf);

		screen = Open(versus);
		// Cancel with no pick made leaves for the main menu.
		Game.Do("cancel", "wait 2");
		Assert.True(Game.Find<GeneralManager>().mainMenu.activeSelf);
		Assert.False(Game.Find<GeneralManager>().charSelect.activeSelf);
	}

	[Fact]
	public void TheCursorStaysOnTheGridAndAHeldDirectionMovesOnce()
	{
		UI_CharSelectScreen screen = Open(versus);
		// Edges hold the cursor: left and up from tile 0 do nothing, and down or right at tile 9
		// stay there. Down from 5 lands on 9, and down from 3 lands on 8.
		int[] expected = { 0, 0, 5, 9, 9, 9, 4, 3, 8 };
		string[] moves = { "left", "up", "down", "down", "down", "right", "up", "left", "down" };
		for (int i = 0; i < moves.Length; i++)
		{
			Game.Do(moves[i]);
			Assert.Equal(expected[i], Tile(screen.charSelectItems, 0));
		}
		// The pad's left is set directly and held for 0.1 s, yet the cursor moves only one tile,
		// from 8 to 7.
		InputControl left = GameHost.pads[0].GetControl(InputControlType.DPadLeft);
		left.SetValue(1f);
		GameHost.Run(0.1f);
		left.SetValue(0f);
		Assert.Equal(7, Tile(screen.charSelectItems, 0));
	}

	[Fact]
	public void RandomPicksACharacter()
	{
		UI_CharSelectScreen screen = Open(solo);
		Game.Do("down", "right", "right", "right", "right");
		Assert.Equal("Random", screen.charSelectItems[Tile(screen.charSelectItems, 0)].name);
		Game.Do("confirm");
		Characters picked = FlowControl.Instance.selectedCharP1;
		Assert.InRange(picked, Characters.Jack, Characters.DBJudge);
		// After confirm, the cursor sits on the picked character's tile, and that tile's name
		// without spaces equals the enum name.
		Assert.Equal(picked.ToString(), screen.charSelectItems[Tile(screen.charSelectItems, 0)].name.Replace(" ", ""));
	}

	[Fact]
	public void BumpersStopOnlyOnSkinsUnlockedInTheSave()
	{
		UI_CharSelectScreen screen = Open(solo);
		FlowControl flow = FlowControl.Instance;
		Game.Do("rb");
		// With nothing unlocked, rb stays on the default skin, -1.
		Assert.Equal(-1, flow.selectedAltColor[0]);
		Assert.Equal(Text("btn_nav5"), screen.p1SkinLabel.text);

		flow.SetUnlockableData("skin_jack_gold", true);
		flow.SetUnlockableData("skin_maromba_crimson", true);
		Game.Do("rb");
		// Once skins are unlocked, rb skips the locked schemes and lands on index 2. A further rb
		// does not move past the last unlocked scheme.
		Assert.Equal(2, flow.selectedAltColor[0]);
		Assert.Equal("Gold", screen.p1SkinLabel.text);
		Assert.Equal(Game.Find<CharInfoManager>().skinsInfos[0].GetColor(2, 3), screen.p1SkinLabel.color);
		Game.Do("rb");
		Assert.Equal("Gold", screen.p1SkinLabel.text);
		Game.Do("lb");
		Assert.Equal(-1, flow.selectedAltColor[0]);
		Assert.Equal(Color.white, screen.p1SkinLabel.color);
		// Moving to another tile resets the skin to the default. On the new tile, rb finds that
		// character's unlocked skin.
		Game.Do("rb", "right");
		Assert.Equal(-1, flow.selectedAltColor[0]);
		Game.Do("rb");
		Assert.Equal("Crimson", screen.p1SkinLabel.text);
	}

	[Fact]
	public void TriggersKeepTheDifficultyWithinItsLevelsAndHardcoreKeepsItHard()
	{
		UI_CharSelectScreen screen = Open(solo);
		FlowControl flow = FlowControl.Instance;
		Assert.True(screen.difficultyContainer.activeSelf);
		Assert.Equal(Text("extra51"), screen.difficultyLabel.text);
		// Two lt presses stop at Easy, and three rt presses from there stop at Hard, so the level
		// clamps at both ends.
		Game.Do("lt", "lt");
		Assert.Equal(AIDifficultyLevel.Easy, flow.GetDifficulty());
		Assert.Equal(Text("extra50"), screen.difficultyLabel.text);
		Game.Do("rt", "rt", "rt");
		Assert.Equal(AIDifficultyLevel.Hard, flow.GetDifficulty());
		Assert.Equal(Text("extra52"), screen.difficultyLabel.text);

		// This path sets hardcore mode: lt leaves the difficulty at Hard, and the story-mode
		// difficulty box stays hidden.
		screen = Open(new[] { "start", "confirm", "down", "confirm" });
		flow = FlowControl.Instance;
		Game.Do("lt");
		Assert.True(flow.hardcoreMode);
		Assert.Equal(AIDifficultyLevel.Hard, flow.GetDifficulty());
		Assert.False(screen.difficultyContainerStoryMode.activeSelf);
	}

	[Fact]
	public void EachModeLeavesWhenItsPlayersAreReady()
	{
		UI_CharSelectScreen screen = Open(versus);
		// In versus, both players must confirm before stage select opens.
		Game.Do("p2 start", "confirm", "wait 4");
		Assert.Equal(0, stageSelects);
		Game.Do("p2 confirm", "wait 4");
		Assert.Equal(1, stageSelects);

		foreach (string[] mode in new[] { solo, training })
		{
			screen = Open(mode);
			Game.Do("confirm", "wait 4");
			Assert.Equal(0, stageSelects);
			// In solo the second cursor shows the CPU icon, and in training it shows the 2P icon.
			// Both start at tile 9, and left then confirm picks DBJudge for P2 and leaves.
			Assert.Equal(9, Tile(screen.charSelectItems, mode == solo ? 2 : 1));
			Game.Do("left", "confirm", "wait 4");
			Assert.Equal(Characters.DBJudge, FlowControl.Instance.selectedCharP2);
			Assert.Equal(1, stageSelects);
		}

		screen = Open(story);
		Assert.True(screen.storyCharSelectItems[0].GetComponent<Animator>().GetBool("Highlighted"));
		// Cancel after the story pick returns to the menu with no character kept; the next confirm
		// picks again.
		Game.Do("right", "confirm", "cancel", "wait 4");
		Assert.Equal(Characters.None, FlowControl.Instance.selectedCharP1);
		Assert.Equal(Scenes.menu, UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		Game.Do("confirm", "wait 4");
		Assert.Equal(Characters.Maromba, FlowControl.Instance.selectedCharP1);
		Assert.Equal(Characters.Jack, FlowControl.Instance.selectedCharP2);
		// The story run goes straight to the selected stage's scene, with Jack as the opponent.
		Assert.Equal(FlowControl.Instance.selectedStage.ToString(), UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
	}
}
