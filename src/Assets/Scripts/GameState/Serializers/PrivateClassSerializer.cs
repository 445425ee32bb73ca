using System;

namespace Assets.Scripts.GameState.Serializers {
	/// <summary>
	/// The serializer of TObj, which ClassSerializer uses for every TObj: the object writes itself
	/// into a new TData. TSelf is the deriving serializer.
	/// </summary>
	public abstract class PrivateClassSerializer<TObj, TData, TSelf> : IClassSerializer
		where TObj : IPrivateSerliazedClass<TData>
		where TData : new()
		where TSelf : PrivateClassSerializer<TObj, TData, TSelf> {
		Type IClassSerializer.ObjectType {
			get { return typeof(TObj); }
		}

		object IClassSerializer.Serialize(object obj, GameStateCollector collector) {
			TData data = new TData();
			((TObj)obj).WriteClassSerializedData(ref data, collector);
			return data;
		}
	}
}
