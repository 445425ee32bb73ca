/*
 * Checks the hazard system by driving the game through host commands and reading the
 * HazardsManager. It covers which hazard set each level or special mode switches on, how many
 * hazard indicators exist, how hazard sound banks are counted, and the distance and category the
 * AI reads for player 1's nearest hazard. Each fact begins with Game.Start, so it runs on a fresh
 * save. Fight is the shared entry: it writes the level and special mode into the FlowControl
 * singleton, calls StartGame and a short wait, then looks up the manager.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class HazardsTests
{
	static HazardsManager Fight(HazardLevel level, SpecialModes special = SpecialModes.None)
	{
		FlowControl flow = FlowControl.Instance;
		flow.hazardLevel = level;
		flow.specialMode = special;
		flow.StartGame();
		// Game.Do asserts that the host accepts each command, so a rejected wait fails here rather
		// than at a later lookup.
		Game.Do("wait 0.1");
		return Game.Find<HazardsManager>();
	}

	static int ShownIndicators()
	{
		// FlowControl-free count of indicator components; FindObjectsOfType skips inactive
		// objects, which is why hidden indicators drop the count to 0.
		return Object.FindObjectsOfType<UI_HazardIndicatorController>().Length;
	}

	/// <summary>The nearest hazard's distance and category, as the AI reads them for player 1.</summary>
	static string Nearest(HazardsManager hazards)
	{
		// The invariant culture and the "0.00" format keep the text the same on every machine
		// locale. The category comes back as a number and is cast to int, then to the enum, so its
		// name is printed.
		return hazards.GetNeariestHazardPlayer(1).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " + (HazardGeographicCategory)(int)hazards.GetCurrentNearestHazardGeographicCategory();
	}

	[Fact]
	public void TheStagePresetsSetIsOnWithIndicatorsBanksAndTheAIsNearestHazard()
	{
		Game.Start();
		// This path joins player 2 and confirms through the menus; the final choice leaves the
		// level at Hard, as the next assertion checks.
		Game.Do("start", "down", "confirm", "confirm", "wait 1.5", "p2 start", "confirm", "p2 confirm", "wait 4", "up", "confirm", "wait 1.5");
		HazardsManager hazards = Game.Find<HazardsManager>();
		Assert.Equal(HazardLevel.Hard, FlowControl.Instance.hazardLevel);
		Assert.True(hazards.hardHazards.activeSelf);
		Assert.Equal(4, ShownIndicators());
		// LoadedBanks maps a bank name to its load count, so 1 means the laser bank was requested
		// and counted once.
		Assert.Equal(1, AkBankManager.LoadedBanks["gp_hazard_laser"]);
		// Player 1 at -2: the left fire, 8 away; the laser is still preparing.
		Assert.Equal("0.67 LowCorner", Nearest(hazards));
		// Two seconds later the laser is prepared, and its smaller distance and different category
		// take over.
		Game.Do("wait 2");
		Assert.Equal("0.45 HighMiddle", Nearest(hazards));
	}

	[Fact]
	public void EachHazardLevelAndSpecialModeSwitchesOnItsOwnSet()
	{
		Game.Start();
		Game.Do("start");
		foreach (HazardLevel level in new[] { HazardLevel.None, HazardLevel.Easy, HazardLevel.Medium, HazardLevel.Hard })
		{
			HazardsManager hazards = Fight(level);
			List<bool> on = new List<bool> { hazards.easyHazards.activeSelf, hazards.mediumHazards.activeSelf, hazards.hardHazards.activeSelf, hazards.hazardOnlyModeHazards.activeSelf, hazards.superPhysicsHazards.activeSelf };
			// The list follows the level order, so (int)level - 1 is the index of the set that
			// must be on. For example, Medium gives index 1, the medium set. For None this gives
			// -1, which is what IndexOf returns when no set is on.
			Assert.Equal((int)level - 1, on.IndexOf(true));
			// At most one set may be on: exactly one for a real level and none for None.
			Assert.Equal(level == HazardLevel.None ? 0 : 1, on.FindAll(b => b).Count);
		}
		// A special mode's set, whatever the level.
		Assert.True(Fight(HazardLevel.Easy, SpecialModes.HazardOnly).hazardOnlyModeHazards.activeSelf);
		// The level's own set stays off when a special mode picks the set.
		Assert.False(Game.Find<HazardsManager>().easyHazards.activeSelf);
		Assert.True(Fight(HazardLevel.Easy, SpecialModes.SuperPhysics).superPhysicsHazards.activeSelf);
		Assert.False(Game.Find<HazardsManager>().easyHazards.activeSelf);
	}

	[Fact]
	public void TheNearestHazardIsTheClosestDetectedOneATimedOneOnceReadyAndNoneGivesOnePointOne()
	{
		Game.Start();
		Game.Do("start");
		HazardsManager hazards = Fight(HazardLevel.Medium);
		Assert.Equal("0.30 HighMiddle", Nearest(hazards));
		// Player 1 next to the timed viking: the saw stays nearest until the viking is prepared.
		Game.Do("hold left 60");
		Assert.Equal("0.56 HighMiddle", Nearest(hazards));
		// After three more seconds the viking is prepared, and its corner category replaces the
		// saw's.
		Game.Do("wait 3");
		Assert.Equal("0.53 HighCorner", Nearest(hazards));
		// The shark right by player 1 is not detected by the AI.
		Assert.Equal("0.19 LowMiddle", Nearest(Fight(HazardLevel.None, SpecialModes.SuperPhysics)));
		hazards = Fight(HazardLevel.None);
		// With no hazards, both players read 1.1, which is above every measured distance in these
		// facts, and the category reads 0.
		Assert.Equal(1.1f, hazards.GetNeariestHazardPlayer(1));
		Assert.Equal(1.1f, hazards.GetNeariestHazardPlayer(2));
		Assert.Equal(0f, hazards.GetCurrentNearestHazardGeographicCategory());
	}

	[Fact]
	public void IndicatorsFollowTheSettingAndHideOnPauseUntilResume()
	{
		Game.Start();
		Game.Do("start", "quick single");
		// A quick single fight shows three indicators, against four in the stage-presets fight;
		// pause hides all of them and resume brings back the same count.
		Assert.Equal(3, ShownIndicators());
		Game.Do("pause");
		Assert.Equal(0, ShownIndicators());
		Game.Do("resume");
		Assert.Equal(3, ShownIndicators());

		// Leaves the fight and opens settings with six downs, as SettingsTests does. It moves to
		// the third option and turns it off with right, then cancels back out.
		Game.Do("quitfight", "down", "down", "down", "down", "down", "down", "confirm", "wait 1.2", "down", "down", "right", "cancel", "wait 1");
		Assert.False(FlowControl.Instance.GetHazardIndicator());
		Game.Do("quick single");
		Assert.Equal(0, ShownIndicators());
		// Resume must not bring indicators back while the setting is off.
		Game.Do("pause", "resume");
		Assert.Equal(0, ShownIndicators());
	}

	[Fact]
	public void AHazardsSoundBankLoadsOnceAndUnloadsAtRoundEnd()
	{
		Game.Start();
		Game.Do("start");
		HazardsManager hazards = Fight(HazardLevel.Hard);
		// Two side fires share one bank.
		Assert.Equal(1, AkBankManager.LoadedBanks["gp_hazard_fire"]);
		// The round end empties the whole table rather than only lowering the counts.
		Game.Do("roundend p1");
		Assert.Empty(AkBankManager.LoadedBanks);
		// A request in the next round loads it again.
		hazards.LoadHazardsSB(HazardIDS.Sidefire);
		Assert.Equal(1, AkBankManager.LoadedBanks["gp_hazard_fire"]);
	}
}
