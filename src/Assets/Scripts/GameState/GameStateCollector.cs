using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

namespace Assets.Scripts.GameState {
	/// <summary>
	/// Collects the game state: each value that is hashed goes, with its key, into a running hash
	/// (FNV-1a over the text of both), so two runs that reach the same state reach the same hash.
	/// Values are hashed exactly (a struct such as Vector3 by each of its fields); objects as stable
	/// references: their path in the scene, or for other objects the order in which this collector
	/// first met them. A new collector starts each snapshot.
	/// </summary>
	public class GameStateCollector {
		public uint hash = 2166136261;

		readonly Dictionary<object, string> references = new Dictionary<object, string>(ReferenceEqualityComparer.Instance);

		void Fold(string text) {
			foreach (char c in text) {
				hash = (hash ^ c) * 16777619;
			}
		}

		public T HashAndCollect<T>(string key, T value) {
			Fold(key);
			Fold(Text(value));
			return value;
		}

		static string Text(object value) {
			if (value == null) {
				return "null";
			}
			if (value is IConvertible || !value.GetType().IsValueType) {
				return Convert.ToString(value, CultureInfo.InvariantCulture);
			}
			List<string> fields = new List<string>();
			foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				fields.Add(Text(field.GetValue(value)));
			}
			return "(" + string.Join(", ", fields) + ")";
		}

		public void CollectArray<T>(string key, ref T[] target, IEnumerable<T> source) {
			target = source == null ? null : new List<T>(source).ToArray();
		}

		public void HashAndCollectArray<T>(string key, ref T[] target, IEnumerable<T> source) {
			CollectArray(key, ref target, source);
			if (target == null) {
				HashAndCollect(key, "null");
				return;
			}
			for (int i = 0; i < target.Length; i++) {
				HashAndCollect(key + "[" + i + "]", target[i]);
			}
		}

		public string Reference(object obj) {
			string reference;
			if (!references.TryGetValue(obj, out reference)) {
				reference = obj is UnityEngine.Object ? ScenePath((UnityEngine.Object)obj) : obj.GetType().Name + "#" + (references.Count + 1);
				references[obj] = reference;
			}
			return reference;
		}

		static string ScenePath(UnityEngine.Object obj) {
			Component component = obj as Component;
			GameObject go = component != null ? component.gameObject : obj as GameObject;
			if (go == null) {
				return obj.name + " (" + obj.GetType().Name + ")";
			}
			string path = go.name;
			for (Transform parent = go.transform.parent; parent != null; parent = parent.parent) {
				path = parent.name + "/" + path;
			}
			return component != null ? path + " (" + obj.GetType().Name + ")" : path;
		}
	}
}
