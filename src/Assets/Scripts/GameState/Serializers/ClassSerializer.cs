using System;
using System.Collections.Generic;

namespace Assets.Scripts.GameState.Serializers {
	/// <summary>
	/// Writes an object that a field refers to into the game state. A type with a serializer (a
	/// PrivateClassSerializer of the assembly) is written as its serialized data; any other object
	/// as a stable reference, hashed under the field's key.
	/// </summary>
	public static class ClassSerializer {
		static Dictionary<Type, IClassSerializer> serializers;

		static Dictionary<Type, IClassSerializer> Serializers {
			get {
				if (serializers == null) {
					serializers = new Dictionary<Type, IClassSerializer>();
					foreach (Type type in typeof(ClassSerializer).Assembly.GetTypes()) {
						if (!type.IsAbstract && typeof(IClassSerializer).IsAssignableFrom(type)) {
							IClassSerializer serializer = (IClassSerializer)Activator.CreateInstance(type);
							serializers[serializer.ObjectType] = serializer;
						}
					}
				}
				return serializers;
			}
		}

		public static object Serialize<T>(string key, T obj, GameStateCollector collector) {
			if (obj == null || (obj is UnityEngine.Object && !(obj as UnityEngine.Object))) {
				collector.HashAndCollect(key, "null");
				return null;
			}
			IClassSerializer serializer;
			if (Serializers.TryGetValue(obj.GetType(), out serializer)) {
				return serializer.Serialize(obj, collector);
			}
			return collector.HashAndCollect(key, collector.Reference(obj));
		}

		public static void SerializeArray<T>(string key, ref object[] target, IEnumerable<T> source, GameStateCollector collector) {
			if (source == null) {
				target = null;
				collector.HashAndCollect(key, "null");
				return;
			}
			List<object> items = new List<object>();
			foreach (T item in source) {
				items.Add(Serialize(key + "[" + items.Count + "]", item, collector));
			}
			target = items.ToArray();
		}
	}

	interface IClassSerializer {
		Type ObjectType { get; }

		object Serialize(object obj, GameStateCollector collector);
	}
}
