/*
 * Checks the main menu through host commands. It covers FlowControl's start-up and its survival
 * across a scene load, the highlight moving through the main list and its submenus, the New
 * markers kept in the save, and the exit popup; a second class covers choices that lead off the
 * menu. The highlight is read from each item's Animator "Highlighted" bool. Descriptions are
 * caught by subscribing to MainMenuManager.OnDescriptionChange before any input. The exit fact
 * starts a separate Host.dll process, so that process ending can be observed without ending these
 * facts.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	static UI_MainMenuScreen Screen()
	{
		return Game.Find<UI_MainMenuScreen>();
	}

	static bool Highlighted(UI_MainMenuItem item)
	{
		return item.GetComponent<Animator>().GetBool("Highlighted");
	}

	[Fact]
	public void StartBootsFlowControlThatSurvivesSceneLoadsAndPlayerOneJoins()
	{
		Game.Start();
		FlowControl flow = FlowControl.Instance;
		Assert.Empty(flow.gutsPlayerManager.players);
		Game.Do("start");
		Assert.True(flow.gutsPlayerManager.hasPlayer01);
		Assert.False(flow.gutsPlayerManager.hasPlayer02);
		Assert.Equal("Ver. " + flow.gameVersion, Game.Find<VersionChecker>().versionLabel.text);
		Assert.Equal("PolishFont", Game.Find<UI_ChangeFont>().referenceFont.replacement.name);

		UnityEngine.SceneManagement.SceneManager.LoadScene(Scenes.menu);
		// Two host steps are given for the scene load before checking that FlowControl is still
		// the same single instance, with player 1 still joined.
		GameHost.Step();
		GameHost.Step();
		Assert.Same(flow, FlowControl.Instance);
		Assert.Single(Object.FindObjectsOfType<FlowControl>());
		Assert.True(flow.gutsPlayerManager.hasPlayer01);
	}

	[Fact]
	public void NavigationMovesTheHighlightWithinTheListAndSendsDescriptions()
	{
		Game.Start();
		List<string> descriptions = new List<string>();
		Game.Find<MainMenuManager>().OnDescriptionChange += id => descriptions.Add(id);
		// "up" on the first item leaves it highlighted.
		Game.Do("start", "up");
		UI_MainMenuItem[] items = Screen().mainMenuItems;
		Assert.True(Highlighted(items[0]));
		// This sends two more downs than there are items, so the highlight must stop on the last
		// item instead of wrapping.
		for (int i = 0; i < items.Length + 2; i++)
		{
			Game.Do("down");
		}
		Assert.True(Highlighted(items[items.Length - 1]));
		Assert.False(Highlighted(items[items.Length - 2]));
		Assert.Equal("subt_exit", descriptions[descriptions.Count - 1]);
		// The last ten descriptions must be the ten items in order. If the two extra downs had
		// each sent subt_exit again, the last ten would no longer begin with subt_single.
		Assert.Equal(new[] { "subt_single", "subt_multi", "subt_warm", "subt_online", "subt_spin", "subt_vip", "subt_oprions", "subt_howtoplay", "subt_wishlist", "subt_exit" }, descriptions.GetRange(descriptions.Count - 10, 10).ToArray());
	}

	[Fact]
	public void SubMenusOpenWithConfirmOrRightAndCloseWithLeftOrCancel()
	{
		Game.Start();
		List<string> descriptions = new List<string>();
		Game.Find<MainMenuManager>().OnDescriptionChange += id => descriptions.Add(id);
		UI_MainMenuScreen screen = Screen();
		Game.Do("start", "confirm");
		// Confirm on the first main item opens the singleplayer submenu with its first entry
		// highlighted.
		Assert.True(Highlighted(screen.subMenuSingleplayerItems[0]));
		Assert.Equal("subt_story", descriptions[descriptions.Count - 1]);
		Game.Do("down", "down");
		Assert.True(Highlighted(screen.subMenuSingleplayerItems[2]));
		Assert.Equal("subt_solo", descriptions[descriptions.Count - 1]);
		// Left closes the submenu and returns the highlight to its parent item.
		Game.Do("left");
		Assert.False(Highlighted(screen.subMenuSingleplayerItems[2]));
		Assert.True(Highlighted(screen.mainMenuItems[0]));
		Game.Do("down", "right");
		Assert.True(Highlighted(screen.subMenuLocalMultiplayerItems[0]));
		Assert.Equal("subt_local", descriptions[descriptions.Count - 1]);
		// Cancel closes a submenu just as left does. The practice submenu is reached from the
		// third main item, and two downs put it on entry 2.
		Game.Do("cancel", "down", "right", "down", "down");
		Assert.True(Highlighted(screen.subMenuPraticeItems[2]));
		Assert.Equal("subt_advtutorial", descriptions[descriptions.Count - 1]);
		// A down on entry 2 keeps the highlight there, so the practice list ends at that entry.
		Game.Do("down");
		Assert.True(Highlighted(screen.subMenuPraticeItems[2]));
	}

	[Fact]
	public void NewGameModesMarkTheirParentUntilHighlightedAndStaySeenAfterARestart()
	{
		Game.Start();
		UI_MainMenuScreen screen = Screen();
		UI_MainMenuItem hardcore = screen.subMenuSingleplayerItems[1];
		// On a fresh save, hardcore is marked new and its parent main item shows New as well.
		Assert.True(hardcore.isNew);
		Assert.True(hardcore.GetComponent<Animator>().GetBool("New"));
		Assert.True(screen.mainMenuItems[0].GetComponent<Animator>().GetBool("New"));
		Game.Do("start", "confirm", "down");
		Assert.False(hardcore.isNew);
		Assert.True(FlowControl.Instance.GetIsNewGameMode(GameModeType.SinglePlayer_IA, SpecialModes.StoryHardcore));
		Assert.False(FlowControl.Instance.GetIsNewGameMode(GameModeType.SinglePlayer_IA, SpecialModes.HazardOnly));

		// This restart keeps the same prefs file, so the mark cleared by highlighting is read
		// back. Item 6, never highlighted, stays new.
		Game.Start(keepSave: true);
		screen = Screen();
		Assert.False(screen.subMenuSingleplayerItems[1].isNew);
		Assert.False(screen.subMenuSingleplayerItems[1].GetComponent<Animator>().GetBool("New"));
		Assert.True(screen.subMenuSingleplayerItems[6].isNew);
	}

	[Fact]
	public void ExitPopupClosesOnCancelAndConfirmEndsTheProcess()
	{
		Game.Start();
		Animator popup = Screen().popupExitAnimator;
		Game.Do("start");
		// Ten downs from the first item reach item 9, the exit item.
		for (int i = 0; i < 10; i++)
		{
			Game.Do("down");
		}
		Game.Do("confirm");
		Assert.True(popup.GetBool("PopupOpen"));
		// Cancel closes the popup and leaves the exit item highlighted.
		Game.Do("down", "cancel");
		Assert.True(popup.GetBool("PopupClose"));
		Assert.True(Highlighted(Screen().mainMenuItems[9]));

		// A second host gets its own prefs file, so its save does not touch this process's save.
		ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Host.dll"));
		info.RedirectStandardInput = true;
		info.RedirectStandardOutput = true;
		info.Environment["PLAYERPREFS_PATH"] = Path.Combine(Path.GetTempPath(), "prefs-exit-" + System.Guid.NewGuid().ToString("N") + ".txt");
		using (Process host = Process.Start(info))
		{
			host.StandardInput.WriteLine("start");
			for (int i = 0; i < 10; i++)
			{
				host.StandardInput.WriteLine("down");
			}
			host.StandardInput.WriteLine("confirm");
			// The first confirm opens the popup, and the second must make the host exit with a
			// nonzero code.
			host.StandardInput.WriteLine("confirm");
			host.StandardInput.Flush();
			// ReadToEnd returns only when the host closes its output, and WaitForExit then caps
			// the wait at 60 s.
			string output = host.StandardOutput.ReadToEnd();
			Assert.True(host.WaitForExit(60000));
			Assert.NotEqual(0, host.ExitCode);
			Assert.Contains("PopupOpen!", output);
		}
	}
}

public class MainMenuChoicesTests
{
	static List<string> Logs()
	{
		// From this call on, every logged message's text is added to the returned list.
		List<string> logs = new List<string>();
		Application.logMessageReceived += (condition, stack, type) => logs.Add(condition);
		return logs;
	}

	[Fact]
	public void ChoicesWithoutAScreenOfTheirOwnReachTheirResult()
	{
		Game.Start();
		List<string> logs = Logs();
		Game.Do("start", "up");
		for (int i = 0; i < 8; i++)
		{
			Game.Do("down");
		}
		// The ninth item's choice is checked only through the line it writes to the log.
		Game.Do("confirm");
		Assert.Contains("OpenURL: https://store.steampowered.com/", logs);
		// Up and confirm pick how-to-play, whose panel replaces the main menu panel.
		Game.Do("up", "confirm", "wait 1");
		Assert.True(Game.Find<GeneralManager>().howToPlay.activeSelf);
		Assert.False(Game.Find<GeneralManager>().mainMenu.activeSelf);

		Game.Start();
		// This picks the third main item, then its third entry: the tutorial starts at section 7
		// in the tutorial scene.
		Game.Do("start", "down", "down", "confirm", "down", "down", "confirm", "wait 1.5");
		Assert.Equal(7, FlowControl.Instance.tutorialSection);
		Assert.Equal(GameModeType.SinglePlayer_Tutorial, FlowControl.Instance.gameMode);
		Assert.Equal("TutorialStage", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);

		Game.Start();
		Game.Do("start", "up");
		for (int i = 0; i < 5; i++)
		{
			Game.Do("down");
		}
		// The sixth item loads the Extras scene, and FlowControl is still present afterwards.
		Game.Do("confirm", "wait 1.5");
		Assert.Equal("Extras", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		Assert.NotNull(FlowControl.Instance);

		// A second confirm on HazardOnly before it leaves the menu starts nothing more.
		Game.Start();
		int starts = 0;
		FlowControl.Instance.OnNewState += state => starts += state == MenuStates.Single ? 1 : 0;
		Game.Do("start", "confirm", "down", "down", "down", "down", "down", "down");
		// Each press sets the pad's A control to 1 for one host step, then to 0 for one step. The
		// two presses therefore land within four steps, with no wait between them, and only one
		// Single state may follow.
		InControl.InputControl confirm = GameHost.pads[0].GetControl(InControl.InputControlType.ActionA);
		for (int i = 0; i < 2; i++)
		{
			confirm.SetValue(1f);
			GameHost.Step();
			confirm.SetValue(0f);
			GameHost.Step();
		}
		Assert.Equal(1, starts);
	}
}
