/*
 * Checks the analytics events that the game sends while scripted input drives it through menus,
 * fights, a story run and the tutorial. Each event lands as a string in one static list of the
 * GameAnalytics stub. Each test clears that list just before the part it checks. It then scans the
 * list with Contains, Equal or Find.
 */
using System.Collections.Generic;
using GameAnalyticsSDK;
using Xunit;

public class AnalyticsTests
{
	/// <summary>
	/// This is the stub's own list object, not a copy, so Clear here empties the stub's record;
	/// being static, it also outlives each test.
	/// </summary>
	static List<string> sent = GameAnalytics.sent;

	static void Story()
	{
		// Runs from boot to the first story fight: the menu path, a wait for character select, a
		// pick, then a wait for the fight to open. The run's events then name Jack.
		Game.Do("start", "confirm", "confirm", "wait 1.5", "confirm", "wait 4");
	}

	[Fact]
	public void MenuClicksPicksHazardHitsAndTheStoryRunGoOutAsEvents()
	{
		sent.Clear();
		Game.Start();
		Assert.Empty(sent);
		new UnityEngine.GameObject("Analytics").AddComponent<TestAnalytics>();
		GameHost.Step();
		Assert.Equal(new[] { "design dismembersTotal 1" }, sent);
		Story();
		Assert.Contains("design 1Fight:Story 1", sent);
		Assert.Contains("progression Start Jack 0", sent);
		Game.Do("hazard p2 saw1 armleft", "gameend p1");
		foreach (string gaEvent in new[] { "ClickClickSinglePlayer 1", "ClickStory 1", "ClickJack 1", "hazardSaw1HIT 1", "Game Mode:Story 1", "Jack:Winner 1", "Maromba:Loser 1", "Maromba:dismember#0:ArmLeft 1", "dismemberLArm 1" })
		{
			Assert.Contains("design " + gaEvent, sent);
		}
		// With the first win, seven more rounds of continue and win make eight wins. Start still
		// appears once and Complete carries 7.
		for (int i = 0; i < 7; i++)
		{
			Game.Do("continue", "gameend p1");
		}
		Assert.Single(sent, "progression Start Jack 0");
		Assert.Equal("progression Complete Jack 7", sent.Find(e => e.StartsWith("progression Complete")));
		Game.Do("quitfight");
		Assert.DoesNotContain(sent, e => e.StartsWith("progression Fail"));
	}

	[Fact]
	public void QuittingAStoryRunBeforeItsEndFailsIt()
	{
		Game.Start();
		Story();
		sent.Clear();
		Game.Do("quitfight");
		Assert.Equal("progression Fail Jack 0", sent[0]);
		// The next run starts anew.
		Game.Do("confirm", "confirm", "wait 1.5", "confirm", "wait 4");
		Assert.Contains("progression Start Jack 0", sent);
	}

	[Fact]
	public void TheTutorialsStartAndCompletionAreCountedBySection()
	{
		Game.Start();
		sent.Clear();
		Game.Do("start", "down", "down", "confirm", "down", "down", "confirm", "wait 2", "tutorialdone");
		// Events holding 1Fight are dropped, so the remaining events must match this order
		// exactly.
		Assert.Equal(new[] { "design ClickGutsWarmUp 1", "design ClickAdvancedTutorial 1", "design tutorialInit 1", "design advancedTutorialInit 1", "design tutorialEnd 1", "design advancedTutorialEnding 1" }, sent.FindAll(e => !e.Contains("1Fight")));
	}

	/// <summary>Each count goes out in one flush only; a fight sends its own dismembers and U-point uses.</summary>
	[Fact]
	public void EachFlushSendsOnlyWhatWasCountedSinceTheLast()
	{
		Game.Start();
		Game.Do("start", "down", "confirm", "cancel", "quick multi");
		sent.Clear();
		Game.Do("p2 start", "dismember p1 armleft", "dismember p1 armright", "dismember p2 legright", "gutsstart p1", "x", "hold p2 right+x 1", "gutsend p1", "gameend p1");
		foreach (string gaEvent in new[] { "ClickLocalMultiplayer 1", "Jack:dismember#1:ArmRight 1", "Maromba:dismember#0:LegRight 1", "Use Guts Block 1", "dismembersTotal 3" })
		{
			Assert.Contains("design " + gaEvent, sent);
		}
		sent.Clear();
		Game.Do("quitfight");
		// The fight's counts already went out at its end, so quitting sends nothing.
		Assert.Empty(sent);

		// The next fight's blood counts from zero.
		string[] fight = { "quick multi", "dismember p1 armleft", "wait 2", "gameend p1", "quitfight" };
		Game.Do(fight);
		string blood = sent.FindLast(e => e.StartsWith("design bloodSpilled"));
		Assert.NotNull(blood);
		Game.Do(fight);
		// Equal strings show that the second fight's blood total began from zero rather than
		// adding to the first.
		Assert.Equal(blood, sent.FindLast(e => e.StartsWith("design bloodSpilled")));
	}
}
