namespace Assets.Scripts.GameState {
	/// <summary>
	/// The game state of one fixed step of the fight: both fighters and the hazards manager, written
	/// through one collector, and the hash that they give. The engine takes one after each step.
	/// </summary>
	public class GameStateSnapshot {
		public static GameStateSnapshot latest;

		public uint hash;
		public SerializedDataControlsScript player1 = new SerializedDataControlsScript();
		public SerializedDataControlsScript player2 = new SerializedDataControlsScript();
		public SerializedDataHazardsManager hazardsManager;

		public static GameStateSnapshot Take(ControlsScript player1, ControlsScript player2, HazardsManager hazardsManager) {
			GameStateCollector collector = new GameStateCollector();
			GameStateSnapshot snapshot = new GameStateSnapshot();
			player1.WriteClassSerializedData(ref snapshot.player1, collector);
			player2.WriteClassSerializedData(ref snapshot.player2, collector);
			if (hazardsManager != null) {
				snapshot.hazardsManager = new SerializedDataHazardsManager();
				hazardsManager.WriteClassSerializedData(ref snapshot.hazardsManager, collector);
			}
			snapshot.hash = collector.hash;
			latest = snapshot;
			return snapshot;
		}
	}
}
