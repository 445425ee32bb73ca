/*
 * Builds a stage's hazard manager with five sets of hazards, each hazard placed at a fixed x, y,
 * plus the indicator prefab and the manager's private settings set by reflection.
 * AddHazardCommands registers the host commands that reach into that manager or into a running
 * fight, and adds HazardsState to the screen printer's extras once. HazardsState reads the
 * manager's private indicator list back by reflection and prints one line per hazard of each
 * active set, then the loaded sound banks. Commands registered at any time stay in
 * GameHost.commands, so each command looks up its objects when run and does nothing, or prints
 * usage, when they are missing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// The stage's hazards: the manager with its five sets, the indicator prefab and parent; the host
/// commands for what a player can't type (a hazard hit, pause and resume, the AI's look at the
/// nearest hazard, the tutorial's completion, the end screen's story Continue) and the hazards'
/// lines on the screen.
/// </summary>
public static partial class Scenes
{
	static void Hazards(Transform prefabs)
	{
		HazardsManager hazards = Obj("HazardsManager").AddComponent<HazardsManager>();
		hazards.hazardIndicatorsActive = true;
		hazards.easyHazards = Obj("EasyHazards", hazards.transform, false);
		Hazard(hazards.easyHazards, "Saw", HazardIDS.Saw1, HazardType.Fixed, HazardGeographicCategory.LowCorner, -9f, 0f);
		Hazard(hazards.easyHazards, "Hat", HazardIDS.Hat, HazardType.Falling, HazardGeographicCategory.HighMiddle, 0f, 7f);
		hazards.mediumHazards = Obj("MediumHazards", hazards.transform, false);
		Hazard(hazards.mediumHazards, "Saw", HazardIDS.Saw1, HazardType.Fixed, HazardGeographicCategory.HighMiddle, 0f, 3f);
		Hazard(hazards.mediumHazards, "SawChildren", HazardIDS.Saw2, HazardType.Moving, HazardGeographicCategory.LowCorner, 9f, 0f);
		// Hazard returns the HazardScript, so the Viking's prepare time of 3 s can be set on the
		// same line.
		Hazard(hazards.mediumHazards, "Viking", HazardIDS.Viking, HazardType.TimedActivation, HazardGeographicCategory.HighCorner, -8f, 6f).hazardInfo.prepareTime = 3f;
		hazards.hardHazards = Obj("HardHazards", hazards.transform, false);
		Hazard(hazards.hardHazards, "Laser", HazardIDS.Laser, HazardType.TimedActivation, HazardGeographicCategory.HighMiddle, 0f, 5f);
		Hazard(hazards.hardHazards, "FireLeft", HazardIDS.Sidefire, HazardType.Fixed, HazardGeographicCategory.LowCorner, -10f, 0f);
		Hazard(hazards.hardHazards, "FireRight", HazardIDS.Sidefire, HazardType.Fixed, HazardGeographicCategory.LowCorner, 10f, 0f);
		HazardScript coaster = Hazard(hazards.hardHazards, "Rollercoaster", HazardIDS.Rollercoaster, HazardType.Moving, HazardGeographicCategory.HighCorner, 6f, 9f);
		// The rollercoaster's indicator follows this child, placed at (6, 4), rather than the
		// coaster itself at (6, 9).
		coaster.hazardInfo.indicatorFollowFixedTransform = Obj("Track", coaster.transform).transform;
		coaster.hazardInfo.indicatorFollowFixedTransform.position = new Vector3(6f, 4f, 0f);
		hazards.hazardOnlyModeHazards = Obj("HazardOnlyHazards", hazards.transform, false);
		Hazard(hazards.hazardOnlyModeHazards, "SawCar", HazardIDS.SawCar, HazardType.Moving, HazardGeographicCategory.LowMiddle, -4f, 0f);
		Hazard(hazards.hazardOnlyModeHazards, "SideCar", HazardIDS.SideCar, HazardType.Moving, HazardGeographicCategory.LowCorner, 10f, 0f);
		Hazard(hazards.hazardOnlyModeHazards, "ShockBall", HazardIDS.ShockBall, HazardType.TimedActivation, HazardGeographicCategory.HighMiddle, 2f, 5f);
		hazards.superPhysicsHazards = Obj("SuperPhysicsHazards", hazards.transform, false);
		Hazard(hazards.superPhysicsHazards, "Rolodrill", HazardIDS.Rolodrill, HazardType.Activation, HazardGeographicCategory.LowMiddle, 0f, -1f);
		HazardScript shark = Hazard(hazards.superPhysicsHazards, "Shark", HazardIDS.Shark, HazardType.Environment, HazardGeographicCategory.LowCorner, -2f, -1.5f);
		// The shark is left out of the AI's hazard reading and has its indicator turned off.
		shark.hazardInfo.detectedByAI = false;
		shark.hazardInfo.deactivateIndicator = true;

		GameObject indicator = Obj("HazardIndicator", prefabs);
		indicator.AddComponent<UI_HazardIndicatorController>().arrow = Obj("Arrow", indicator.transform);
		// These fields are private, so they are set by name through SetField; a misspelt name
		// makes the field lookup return null and the call throw.
		SetField(hazards, "hazardIndicatorPrefab", indicator);
		SetField(hazards, "hazardIndicatorUIParent", Obj("HazardIndicators", Obj("UI Root").transform).transform);
		SetField(hazards, "camLimitX_Offset", 0.05f);
		SetField(hazards, "camLimitY_Offset", 0.05f);
		SetField(hazards, "maxRadiusFromCenter", 12f);
		Console.WriteLine(hazardUsage);
	}

	static HazardScript Hazard(GameObject set, string name, HazardIDS id, HazardType type, HazardGeographicCategory category, float x, float y)
	{
		HazardScript hazard = Obj(name, set.transform).AddComponent<HazardScript>();
		hazard.hazardInfo.hazardID = id;
		hazard.hazardInfo.hazardType = type;
		hazard.hazardInfo.geographicCategory = category;
		hazard.transform.position = new Vector3(x, y, 0f);
		return hazard;
	}

	const string hazardUsage = "hazards: hazard p1|p2 <saw1|rolodrill|...> <armleft|armright|legleft|legright>; pause; resume; nearest; tutorialdone; continue";

	static void AddHazardCommands()
	{
		// A hazard of the running set takes the fighter's limb, if it is there.
		GameHost.commands["hazard"] = words => Fight(words, (ufe, player) =>
		{
			HazardIDS id;
			// Limb reads the third word, so the limb word is moved into that slot: "hazard p1 saw1
			// armleft" becomes hazard, p1, armleft. The length check comes first, so words[2]
			// below is read only once the command has four words.
			Members limb = words.Length > 3 ? Limb(new[] { words[0], words[1], words[3] }) : Members.None;
			if (limb == Members.None || !Enum.TryParse(words[2], true, out id))
			{
				Console.WriteLine(hazardUsage);
				return;
			}
			// Fires only when the fighter still has the limb and a hazard with that ID is found
			// among the fighter's hazard manager's children; Unity's GetComponentsInChildren skips
			// inactive objects by default, which keeps this to the running set.
			if (player.HasLimb(limb) && Array.Exists(player.hazardManager.GetComponentsInChildren<HazardScript>(), h => h.hazardInfo.hazardID == id))
			{
				// The hazard's dismember type goes out first, with the opponent as the second
				// fighter, and then the dismember itself.
				ufe.FireHazardDismemberType(player.myInfo, player.opControlsScript.myInfo, limb, DismemberType.HazardHit, id);
				ufe.FireDismember(player.myInfo, limb, false);
			}
		});
		GameHost.commands["pause"] = words => OnHazards(manager => manager.ONPause());
		GameHost.commands["resume"] = words => OnHazards(manager => manager.ONResume());
		// What the AI reads: the nearest hazard's distance (0..1 of the round's, 1.1 for none) and category.
		GameHost.commands["nearest"] = words => Fight(new[] { "nearest", "p1" }, (ufe, p1) =>
		{
			foreach (ControlsScript fighter in new[] { p1, p1.opControlsScript })
			{
				float distance = fighter.hazardManager.GetNeariestHazardPlayer(fighter.playerNum);
				Console.WriteLine("P{0} nearest hazard: {1} {2}", fighter.playerNum, distance.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), (HazardGeographicCategory)(int)fighter.hazardManager.GetCurrentNearestHazardGeographicCategory());
			}
		});
		// Does nothing outside the tutorial, since BuildGameplay adds the TutorialManager only on
		// TutorialStage.
		GameHost.commands["tutorialdone"] = words =>
		{
			TutorialManager tutorial = UnityEngine.Object.FindObjectOfType<TutorialManager>();
			if (tutorial != null)
			{
				tutorial.CompleteTutorial();
			}
		};
		// The end screen's Continue in story mode.
		GameHost.commands["continue"] = words =>
		{
			// FlowControl.Instance is used without a check, so this command expects that object to
			// exist.
			FlowControl.Instance.ContinueStoryMode();
			GameHost.Run(0.5f);
		};
		Func<string> state = HazardsState;
		// BuildGameplay calls this on every scene build; the dictionary entries above are simply
		// overwritten, but the list would grow, so the delegate is added only if an equal one is
		// absent.
		if (!ScreenPrinter.extras.Contains(state))
		{
			ScreenPrinter.extras.Add(state);
		}
	}

	/// <summary>
	/// Runs the action only when a hazard manager exists, so pause and resume outside a stage do
	/// nothing.
	/// </summary>
	static void OnHazards(Action<HazardsManager> action)
	{
		HazardsManager manager = UnityEngine.Object.FindObjectOfType<HazardsManager>();
		if (manager != null)
		{
			action(manager);
		}
	}

	static T GetField<T>(object target, string field)
	{
		// Reads a private field by name; a missing field makes GetField return null and the call
		// throw, and a field of another type fails the cast.
		return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
	}

	/// <summary>Each hazard of the active set, ready or preparing, with its indicator; the loaded sound banks.</summary>
	static string HazardsState()
	{
		HazardsManager manager = UnityEngine.Object.FindObjectOfType<HazardsManager>();
		if (manager == null)
		{
			return string.Empty;
		}
		StringBuilder text = new StringBuilder();
		// Falls back to an empty list while the manager's indicator list is still null.
		List<GameObject> indicators = GetField<List<GameObject>>(manager, "hazardIndicatorList") ?? new List<GameObject>();
		foreach (GameObject set in new[] { manager.easyHazards, manager.mediumHazards, manager.hardHazards, manager.hazardOnlyModeHazards, manager.superPhysicsHazards })
		{
			// Sets turned off for this match are left out of the listing.
			if (!set.activeSelf)
			{
				continue;
			}
			foreach (HazardScript hazard in set.GetComponentsInChildren<HazardScript>())
			{
				// Each indicator is matched to its hazard through its controller's private hazard
				// field, so every indicator must carry a UI_HazardIndicatorController.
				GameObject indicator = indicators.Find(i => GetField<HazardScript>(i.GetComponent<UI_HazardIndicatorController>(), "hazard") == hazard);
				text.AppendFormat("Hazard {0}/{1}: {2} {3} {4} at {5} {6}, indicator {7}", set.name, hazard.name, hazard.hazardInfo.hazardID, hazard.hazardInfo.hazardType,
					hazard.hazardInfo.geographicCategory, hazard.transform.position, hazard.hasPrepared ? "ready" : "preparing",
					indicator == null ? "none" : indicator.activeSelf ? "shown at " + indicator.transform.localPosition + (indicator.GetComponent<UI_HazardIndicatorController>().arrow.activeSelf ? " with arrow" : "") : "hidden").AppendLine();
			}
		}
		text.Append("Sound banks: ").AppendLine(string.Join(", ", AkBankManager.LoadedBanks.Keys));
		return text.ToString();
	}
}
