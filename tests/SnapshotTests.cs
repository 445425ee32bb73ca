/*
 * Checks the state hash that the host's state command stores in GameStateSnapshot.latest, and that
 * Take computes from both players and the hazards manager. The hash must stay the same when
 * nothing changes, change when any written value changes, and come back when the change is undone.
 * Over two fresh runs of the same fight it must repeat exactly.
 */
using System.Collections.Generic;
using Assets.Scripts.GameState;
using UnityEngine;
using Xunit;

public class SnapshotTests
{
	/// <summary>A fight from a fresh start: the hash that `state` gives after each command.</summary>
	static List<uint> Fight()
	{
		Game.Start();
		Game.Do("start", "quick single");
		List<uint> hashes = new List<uint>();
		// The two idle waits must give equal hashes, while holding right and dismembering must
		// each change the hash.
		foreach (string command in new[] { "wait 0", "wait 1", "hold right 30", "wait 1", "dismember p1 armleft" })
		{
			Game.Do(command, "state");
			hashes.Add(GameStateSnapshot.latest.hash);
		}
		return hashes;
	}

	[Fact]
	public void StateGivesAHashPerStepThatFollowsTheFightAndRepeatsFromAFreshStart()
	{
		List<uint> hashes = Fight();
		Assert.Equal(hashes[0], hashes[1]);
		Assert.NotEqual(hashes[1], hashes[2]);
		Assert.Equal(hashes[2], hashes[3]);
		Assert.NotEqual(hashes[3], hashes[4]);
		Assert.False(GameStateSnapshot.latest.player1.armLeft);
		// A second fresh start must replay to the same list of hashes.
		Assert.Equal(hashes, Fight());
	}

	[Fact]
	public void TheHashFollowsEachWrittenValueAndIsEqualForEqualState()
	{
		Game.Start();
		Game.Do("start");
		// Hazards are off, so only the players feed the starting hash.
		FlowControl.Instance.hazardLevel = HazardLevel.None;
		Game.Do("quick single");
		UFE ufe = Game.Find<UFE>();
		ControlsScript p1 = ufe.GetControlsScript(1), p2 = ufe.GetControlsScript(2);
		HazardsManager hazards = Game.Find<HazardsManager>();
		uint start = GameStateSnapshot.latest.hash;
		uint Hash() => GameStateSnapshot.Take(p1, p2, hazards).hash;
		Assert.Equal(start, Hash());

		// A change finer than a Quaternion's text shows; undone, the hash is back.
		p1.targetRotation = new Quaternion(0f, 0.001f, 0f, 1f);
		Assert.NotEqual(start, Hash());
		p1.targetRotation = Quaternion.identity;
		Assert.Equal(start, Hash());

		// Through the Hit and HeadLookScript serializers.
		p2.currentHit = new Hit();
		uint hit = Hash();
		Assert.NotEqual(start, hit);
		p2.currentHit.stunTime = 1f;
		Assert.NotEqual(hit, Hash());
		p2.currentHit = null;
		p1.headLookScript.effect = 0.5f;
		Assert.NotEqual(start, Hash());
		p1.headLookScript.effect = 1f;

		// A hazard set switches on.
		FlowControl.Instance.hazardLevel = HazardLevel.Medium;
		// Initialize runs again under the new level and switches the medium set on; its first
		// hazard's path appears in the snapshot.
		hazards.Initialize(p1.myInfo, p2.myInfo, null);
		Assert.NotEqual(start, Hash());
		Assert.Equal("HazardsManager/MediumHazards/Saw (HazardScript)", GameStateSnapshot.latest.hazardsManager.stageHazards[0]);
	}
}
