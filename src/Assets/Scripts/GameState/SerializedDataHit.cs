namespace Assets.Scripts.GameState {
	/// <summary>
	/// A hit's data as Hit writes it.
	/// </summary>
	public class SerializedDataHit {
		public float stunTime;
		public bool knockDown;
		public float downTime;
	}
}
