/*
 * Plays online matches between the game in this process and a Room client driven here, both on the
 * port set in the static constructor. The game's player name comes from PLAYER_NAME, so its info
 * messages carry that nickname, while the other side always calls itself Bob. Messages go out with
 * Send and come back through Received, which polls and drains the other client's queue. Tile tells
 * which character tile shows a given player's icon.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Photon;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// One game runs in the test process; the other side of the room is a plain client of the room
/// stand-in, sending what the other game would send.
/// </summary>
public class OnlineTests
{
	static OnlineTests()
	{
		// The static constructor sets both variables once, before the first Game.Start in this
		// class.
		Environment.SetEnvironmentVariable("ONLINE_ROOM_PORT", "47990");
		Environment.SetEnvironmentVariable("PLAYER_NAME", "Ana");
	}

	static void OpenOnlineMenu()
	{
		Game.Start();
		// Ends with the host command that names the room "duel", the name both facts use on their
		// side.
		Game.Do("start", "wait 1", "down", "down", "down", "confirm", "wait 1.5", "room duel");
	}

	/// <summary>What the game sent to the other client so far.</summary>
	static List<RoomEvent> Received(Room other)
	{
		// The pause lets the game's sends arrive before the poll. Clearing events makes the next
		// call return only newer ones.
		Thread.Sleep(50);
		other.Poll();
		List<RoomEvent> events = new List<RoomEvent>(other.events);
		other.events.Clear();
		return events;
	}

	static MatchmakingPlayer Info(MenuStates screen, bool stagePicked = false)
	{
		return new MatchmakingPlayer { nickName = "Bob", screen = screen, stagePicked = stagePicked };
	}

	static int Tile(UI_CharSelectScreen screen, int player)
	{
		// Returns -1 when no tile shows that player's icon.
		return Array.FindIndex(screen.charSelectItems, item => item.playerIconObject[player].activeSelf);
	}

	[Fact]
	public void TwoClientsInOneRoomPickCharactersAndStagesAndFightOnTheChosenOne()
	{
		OpenOnlineMenu();
		// Here the game confirms first and the other side joins its room; the second fact swaps
		// the roles.
		Game.Do("confirm");
		Room other = Room.Join("duel");
		Assert.NotNull(other);
		// Sent before the game's character select is open: it waits for it.
		other.Send("CharSelect", new CharSelectionMessage { player = 1, leftAction = 1, navigationValue = 8, colorIndex = -1 });
		Game.Do("wait 2");
		other.Send("info", Info(MenuStates.Versus));
		// This side moves right from tile 0 to 1 and confirms, while the earlier message put the
		// other's icon on tile 8.
		Game.Do("right", "confirm");
		UI_CharSelectScreen screen = Game.Find<UI_CharSelectScreen>();
		Assert.Equal(1, Tile(screen, 0));
		Assert.Equal(8, Tile(screen, 1));
		Assert.Equal("18", screen.charTimerLabel.text);

		List<RoomEvent> sent = Received(other);
		Assert.Contains(sent, e => e.code == "info" && e.Read<MatchmakingPlayer>().nickName == "Ana" && e.Read<MatchmakingPlayer>().isAtCharSelection());
		Assert.Contains(sent, e => e.code == "CharSelect" && e.Read<CharSelectionMessage>().player == 0 && e.Read<CharSelectionMessage>().navigationValue == 1);
		Assert.Contains(sent, e => e.code == "CharChoose" && e.Read<CharChooseMessage>().choosing);

		other.Send("CharChoose", new CharChooseMessage { choosing = true, player = 1 });
		// With both sides choosing, five seconds later tile 1 becomes Maromba for player 1 and
		// tile 8 becomes DBJudge for player 2.
		Game.Do("wait 5");
		Assert.Equal(Characters.Maromba, FlowControl.Instance.selectedCharP1);
		Assert.Equal(Characters.DBJudge, FlowControl.Instance.selectedCharP2);

		other.Send("info", Info(MenuStates.Stage, true));
		other.Send("StageSelect", new StageSelectionMessage { player = 1, stage = 2, selectedStage = Stages.Goryland, presset = 0, intervention = true });
		Game.Do("down", "confirm");
		sent = Received(other);
		StageSelectionMessage pick = sent.Find(e => e.code == "StageSelect").Read<StageSelectionMessage>();
		// This side's pick went out as stage 0 with preset 1.
		Assert.Equal(new[] { 0, 0, 1 }, new[] { pick.player, pick.stage, pick.presset });
		bool isP1Choosed = sent.Find(e => e.code == "StageChoose").Read<StageChooseMessage>().isP1Choosed;
		UI_StageSelectScreen stageScreen = Game.Find<UI_StageSelectScreen>();
		Assert.Equal(new[] { "Ana", "Bob" }, new[] { stageScreen.namesInStage[0].text, stageScreen.namesInStage[1].text });
		Assert.Equal(new[] { "img_last", "img_gory" }, new[] { stageScreen.stagesSprites[0].spriteName, stageScreen.stagesSprites[1].spriteName });
		// The StageChoose message says whose pick won, and the hazard level follows it: Medium for
		// this side's pick, Hard for Goryland.
		Assert.Equal(isP1Choosed ? HazardLevel.Medium : HazardLevel.Hard, FlowControl.Instance.hazardLevel);

		Game.Do("wait 4");
		Assert.Equal(isP1Choosed ? "LastResort" : "Goryland", SceneManager.GetActiveScene().name);
		// When the other side leaves mid-fight, the game is back in the menu within half a second.
		other.Leave();
		Game.Do("wait 0.5");
		Assert.Equal("Menu", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void OwnEchoesAndOutOfRangeMessagesAreIgnoredTheTimeoutLeavesTheRoomAndTheNextMatchStartsAfresh()
	{
		// The room is created here first, so the game joins as the client.
		Room host = Room.Create("duel");
		List<string> exceptions = new List<string>();
		// Only exceptions are collected, to show that the odd messages below throw nothing; the
		// handler is removed in finally.
		Application.LogCallback log = (text, stack, type) => { if (type == LogType.Exception) exceptions.Add(text); };
		Application.logMessageReceived += log;
		try
		{
			OpenOnlineMenu();
			Game.Do("down", "confirm", "wait 2");
			Assert.True(MatchmakingController.Instance.isClient);
			host.Send("info", Info(MenuStates.Versus));
			// This game is player 2 (1): its own echo, a third player, a tile past the last one.
			host.Send("CharSelect", new CharSelectionMessage { player = 1, leftAction = 1, navigationValue = 8 });
			host.Send("CharSelect", new CharSelectionMessage { player = 2, rightAction = 1, navigationValue = 3 });
			host.Send("CharSelect", new CharSelectionMessage { player = 0, navigationValue = 12 });
			host.Send("CharChoose", new CharChooseMessage { choosing = true, player = 1 });
			host.Send("CharChoose", new CharChooseMessage { choosing = true, player = 3 });
			// A real move from player 0, right from tile 0 to 1. It is kept to send again in the
			// next match.
			CharSelectionMessage move = new CharSelectionMessage { player = 0, rightAction = 1, navigationValue = 1, colorIndex = -1 };
			host.Send("CharSelect", move);
			Thread.Sleep(50);
			Game.Do("wait 1");
			UI_CharSelectScreen screen = Game.Find<UI_CharSelectScreen>();
			// Only the last message moved an icon. The echo, the third player and tile 12 change
			// nothing, and the echoed choose does not mark player 2 ready.
			Assert.Equal(new[] { 1, 9 }, new[] { Tile(screen, 0), Tile(screen, 1) });
			Assert.False(Game.Find<CharSelectManager>().isReadyP2);
			Assert.Empty(exceptions);

			// No one picks: at 20 s this game leaves the room and goes back to the menu.
			Game.Do("wait 20");
			Assert.Equal("0", screen.charTimerLabel.text);
			// The last event the room receives from the game is the leave code.
			Assert.Equal(Room.leaveCode, Received(host)[^1].code);
			Assert.False(FlowControl.Instance.IsMultiplayerMode);

			// The next match, in the same game: the same first move counts; a leave behind a
			// message that waits for stage select sends this game to the menu at once.
			Game.Do("wait 1");
			// A new room under the same name; the game walks back to the online menu and joins it
			// again.
			host = Room.Create("duel");
			Game.Do("down", "down", "down", "confirm", "wait 1.5", "down", "confirm", "wait 2");
			host.Send("info", Info(MenuStates.Versus));
			host.Send("CharSelect", move);
			Thread.Sleep(50);
			Game.Do("wait 1");
			Assert.Equal(1, Tile(Game.Find<UI_CharSelectScreen>(), 0));
			host.Send("StageSelect", new StageSelectionMessage { player = 0, stage = 2, selectedStage = Stages.Goryland });
			host.Leave();
			Thread.Sleep(50);
			Game.Do("wait 0.5");
			Assert.False(FlowControl.Instance.IsMultiplayerMode);
		}
		finally
		{
			Application.logMessageReceived -= log;
			// Leaving in finally closes whichever room host holds at that point, even when an
			// assertion failed.
			host.Leave();
		}
	}
}
