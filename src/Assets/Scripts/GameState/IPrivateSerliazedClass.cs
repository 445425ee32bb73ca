namespace Assets.Scripts.GameState {
	/// <summary>
	/// A class that writes its own state into TData, passing each value through the collector.
	/// </summary>
	public interface IPrivateSerliazedClass<TData> {
		void WriteClassSerializedData(ref TData data, GameStateCollector collector);
	}
}
