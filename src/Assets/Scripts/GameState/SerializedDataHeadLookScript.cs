namespace Assets.Scripts.GameState {
	/// <summary>
	/// A head-look script's state as HeadLookScript writes it; the target is a stable reference.
	/// </summary>
	public class SerializedDataHeadLookScript {
		public float effect;
		public object target;
	}
}
