// Stand-in for Unity's Animator: no animation is played. It keeps the parameters that the scripts set
// (bools, ints, triggers until they are reset) so that the host and the tests can read what
// the UI asked for, and like Unity it forgets them when it is disabled. A trigger can be given a
// state to enter on a layer (the part of an Animator Controller asset that GetCurrentAnimatorStateInfo reads).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum AnimatorControllerParameterType
	{
		Int = 3,
		Bool = 4,
		Trigger = 9
	}

	public class AnimatorControllerParameter
	{
		public string name;

		public AnimatorControllerParameterType type;

		public int nameHash
		{
			get { return Animator.StringToHash(name); }
		}
	}

	public struct AnimatorStateInfo
	{
		internal string stateName;

		public bool IsName(string name)
		{
			return stateName == name;
		}
	}

	public class Animator : Behaviour
	{
		static readonly Dictionary<int, string> names = new Dictionary<int, string>();

		readonly List<AnimatorControllerParameter> order = new List<AnimatorControllerParameter>();

		readonly Dictionary<int, float> values = new Dictionary<int, float>();

		readonly Dictionary<int, KeyValuePair<int, string>> triggerStates = new Dictionary<int, KeyValuePair<int, string>>();

		readonly Dictionary<int, string> layerStates = new Dictionary<int, string>();

		/// <summary>A stable hash of the name (FNV-1a); the name is remembered for reading back.</summary>
		public static int StringToHash(string name)
		{
			unchecked
			{
				uint hash = 2166136261;
				foreach (char c in name)
				{
					hash = (hash ^ c) * 16777619;
				}
				int result = (int)hash;
				names[result] = name;
				return result;
			}
		}

		public AnimatorControllerParameter[] parameters
		{
			get { return order.ToArray(); }
		}

		/// <summary>Like Unity, an animator on an inactive object ignores what it is told.</summary>
		void Set(int id, AnimatorControllerParameterType type, float value)
		{
			if (!isActiveAndEnabled)
			{
				return;
			}
			if (!values.ContainsKey(id))
			{
				AnimatorControllerParameter parameter = new AnimatorControllerParameter();
				string name;
				parameter.name = names.TryGetValue(id, out name) ? name : id.ToString();
				parameter.type = type;
				order.Add(parameter);
			}
			values[id] = value;
		}

		float Get(int id)
		{
			float value;
			return values.TryGetValue(id, out value) ? value : 0f;
		}

		public void SetBool(int id, bool value)
		{
			Set(id, AnimatorControllerParameterType.Bool, value ? 1f : 0f);
		}

		/// <summary>True for a bool that is set, or a trigger that has not been reset.</summary>
		public bool GetBool(int id)
		{
			return Get(id) != 0f;
		}

		public bool GetBool(string name)
		{
			return GetBool(StringToHash(name));
		}

		public void SetInteger(int id, int value)
		{
			Set(id, AnimatorControllerParameterType.Int, value);
		}

		public int GetInteger(int id)
		{
			return (int)Get(id);
		}

		public int GetInteger(string name)
		{
			return GetInteger(StringToHash(name));
		}

		public void SetTrigger(int id)
		{
			Set(id, AnimatorControllerParameterType.Trigger, 1f);
			KeyValuePair<int, string> state;
			if (isActiveAndEnabled && triggerStates.TryGetValue(id, out state))
			{
				layerStates[state.Key] = state.Value;
			}
		}

		public void SetTrigger(string name)
		{
			SetTrigger(StringToHash(name));
		}

		public void ResetTrigger(int id)
		{
			if (values.ContainsKey(id))
			{
				values[id] = 0f;
			}
		}

		/// <summary>Controller data: setting the trigger enters the named state on the layer.</summary>
		public void AddTriggerTransition(string trigger, string state, int layer)
		{
			triggerStates[StringToHash(trigger)] = new KeyValuePair<int, string>(layer, state);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			AnimatorStateInfo info = new AnimatorStateInfo();
			string state;
			info.stateName = layerStates.TryGetValue(layerIndex, out state) ? state : string.Empty;
			return info;
		}

		internal override void EngineDisabled()
		{
			values.Clear();
			order.Clear();
			layerStates.Clear();
		}
	}
}
