using System;
using System.Globalization;
using Assets.Scripts.GameState;

/// <summary>The host's look at the game-state snapshot that the engine takes after each fixed step of the fight.</summary>
public static partial class Scenes
{
	/// <summary>state: runs one fixed step, then prints its snapshot: the hash and a few collected values.</summary>
	static void State(string[] words)
	{
		UFE ufe = UnityEngine.Object.FindObjectOfType<UFE>();
		if (ufe == null || ufe.GetPlayer1ControlsScript() == null)
		{
			Console.WriteLine("no fight running");
			return;
		}
		GameHost.Step();
		GameStateSnapshot snapshot = GameStateSnapshot.latest;
		Console.WriteLine("state hash " + snapshot.hash.ToString("X8"));
		foreach (SerializedDataControlsScript p in new[] { snapshot.player1, snapshot.player2 })
		{
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  P{0}: stance={1} state={2} limbs={3} distance={4} dirX={5} bleedingTime={6} blood={7}",
				p.playerNum, p.currentStance, p.currentState, p.currentNumberOfLimbs, p.normalizedDistance, p.dirX, p.bleedingTime, p.bloodLost));
		}
		SerializedDataHazardsManager hazards = snapshot.hazardsManager;
		if (hazards != null)
		{
			Console.WriteLine("  hazards: " + (hazards.stageHazards == null ? "none" : string.Join(", ", hazards.stageHazards)) + " indicators=" +
				(hazards.hazardIndicatorList == null ? 0 : hazards.hazardIndicatorList.Length) + " indicatorsShown=" + hazards._actualPauseState);
		}
	}
}
