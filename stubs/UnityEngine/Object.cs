// Stand-in for Unity's UnityEngine.dll: objects, game objects, components and transforms.
// Not Unity itself: a plain version of the part of the engine that the game's scripts call, so that
// they run in a console host. EngineLoop.cs drives their lifecycle.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int nextInstanceId;

		readonly int instanceId = ++nextInstanceId;

		internal bool destroyed;

		string objectName = string.Empty;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		static bool IsNull(Object obj)
		{
			return (object)obj == null || obj.destroyed;
		}

		/// <summary>A destroyed object compares equal to null and tests false, as in Unity.</summary>
		public static implicit operator bool(Object obj)
		{
			return !IsNull(obj);
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a);
			bool bNull = IsNull(b);
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			if (other == null)
			{
				return IsNull(this);
			}
			Object obj = other as Object;
			return obj != null && this == obj;
		}

		public override int GetHashCode()
		{
			return instanceId;
		}

		/// <summary>Destroys the object at the end of the step.</summary>
		public static void Destroy(Object obj)
		{
			if (!IsNull(obj))
			{
				EngineLoop.ScheduleDestroy(obj);
			}
		}

		/// <summary>Keeps the root of the object's hierarchy when another scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component)
			{
				go = ((Component)target).gameObject;
			}
			if (go != null)
			{
				go.transform.root.gameObject.dontDestroyOnLoad = true;
			}
		}

		/// <summary>The first component of type T on an active, loaded object, in creation order.</summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in EngineLoop.LiveObjects())
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				if (go is T)
				{
					return go as T;
				}
				foreach (Component component in go.components)
				{
					if (component is T && !component.destroyed)
					{
						return component as T;
					}
				}
			}
			return null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in EngineLoop.LiveObjects())
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				// Only components are gathered, so FindObjectsOfType<GameObject>() gives an empty
				// array here, whereas Unity returns the active game objects.
				foreach (Component component in go.components)
				{
					if (component is T && !component.destroyed)
					{
						found.Add(component as T);
					}
				}
			}
			return found.ToArray();
		}

		/// <summary>
		/// Copies a game object (or a component's game object) with its children and components.
		/// References inside the copied hierarchy point at the copies, as Unity does.
		/// </summary>
		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			GameObject source = original as GameObject;
			if (source == null && original is Component)
			{
				source = (original as Component).gameObject;
			}
			// Only game objects and components can be copied here; Unity's Instantiate also copies
			// other objects, such as materials.
			if (source == null)
			{
				throw new ArgumentException("Instantiate needs a GameObject or a Component");
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = GameObject.CloneTree(source, parent, map);
			copy.name = source.name + "(Clone)";
			foreach (Object cloned in map.Values)
			{
				if (cloned is Component && !(cloned is Transform))
				{
					EngineLoop.RemapReferences((Component)cloned, map);
				}
			}
			EngineLoop.ObjectsCreated(copy);
			if (original is GameObject)
			{
				return copy as T;
			}
			return map[original] as T;
		}

		internal Object CloneShallow()
		{
			Object clone = (Object)MemberwiseClone();
			clone.destroyed = false;
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		internal bool active = true;

		internal bool dontDestroyOnLoad;

		readonly Transform ownTransform;

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.gameObject = this;
			components.Add(ownTransform);
			EngineLoop.Register(this);
		}

		public Transform transform
		{
			get { return ownTransform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get
			{
				return active && !destroyed && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy);
			}
		}

		/// <summary>Activating calls Awake (first time) and OnEnable down the hierarchy; deactivating calls OnDisable.</summary>
		public void SetActive(bool value)
		{
			// A destroyed object ignores SetActive here, whereas Unity throws a
			// MissingReferenceException when a destroyed object is used.
			if (active == value || destroyed)
			{
				return;
			}
			bool wasActive = activeInHierarchy;
			active = value;
			if (wasActive != activeInHierarchy)
			{
				EngineLoop.ActivationChanged(this, activeInHierarchy);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType, true);
			component.gameObject = this;
			components.Add(component);
			EngineLoop.ComponentAdded(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T && !component.destroyed)
				{
					return (T)(object)component;
				}
			}
			return default(T);
		}

		public T GetComponentInChildren<T>()
		{
			T[] found = GetComponentsInChildren<T>();
			return found.Length > 0 ? found[0] : default(T);
		}

		/// <summary>Depth first from this object; inactive objects are skipped.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(this, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> found)
		{
			if (go.destroyed || !go.activeInHierarchy)
			{
				return;
			}
			foreach (Component component in go.components)
			{
				if (component is T && !component.destroyed)
				{
					found.Add((T)(object)component);
				}
			}
			foreach (Transform child in go.ownTransform.children)
			{
				Collect(child.gameObject, found);
			}
		}

		internal static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.active = source.active;
			map[source] = copy;
			map[source.ownTransform] = copy.ownTransform;
			copy.ownTransform.localPosition = source.ownTransform.localPosition;
			copy.ownTransform.localScale = source.ownTransform.localScale;
			copy.ownTransform.rotation = source.ownTransform.rotation;
			copy.ownTransform.localEulerAngles = source.ownTransform.localEulerAngles;
			copy.ownTransform.SetParent(parent, false);
			foreach (Component component in source.components)
			{
				if (component is Transform || component.destroyed)
				{
					continue;
				}
				// The copy takes every field of the component, private and non-serialized ones
				// too, whereas Unity's Instantiate copies only serialized fields and leaves the
				// others as a new instance has them.
				Component clone = (Component)component.CloneShallow();
				clone.gameObject = copy;
				if (clone is Behaviour)
				{
					((Behaviour)clone).ResetLifecycle();
				}
				copy.components.Add(clone);
				map[component] = clone;
			}
			foreach (Transform child in source.ownTransform.children.ToArray())
			{
				CloneTree(child.gameObject, copy.ownTransform, map);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
			internal set { owner = value; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return owner.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return owner.GetComponentsInChildren<T>();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		internal bool awoken;

		internal bool started;

		/// <summary>True between OnEnable and OnDisable.</summary>
		internal bool live;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
				{
					return;
				}
				isEnabled = value;
				EngineLoop.EnabledChanged(this);
			}
		}

		public bool isActiveAndEnabled
		{
			get { return isEnabled && gameObject.activeInHierarchy; }
		}

		internal void ResetLifecycle()
		{
			awoken = false;
			started = false;
			live = false;
		}

		/// <summary>Engine components (not scripts) react to being enabled and disabled here.</summary>
		internal virtual void EngineEnabled()
		{
		}

		internal virtual void EngineDisabled()
		{
		}
	}

	public class MonoBehaviour : Behaviour
	{
		bool guiLayout = true;

		public bool useGUILayout
		{
			get { return guiLayout; }
			set { guiLayout = value; }
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		/// <summary>Calls the named method of this script (private ones too) after time seconds of game time.</summary>
		public void Invoke(string methodName, float time)
		{
			EngineLoop.AddInvoke(this, methodName, time);
		}

		public void CancelInvoke(string methodName)
		{
			EngineLoop.CancelInvoke(this, methodName);
		}

		public bool IsInvoking(string methodName)
		{
			return EngineLoop.IsInvoking(this, methodName);
		}

		/// <summary>Runs the routine to its first yield at once, then on later steps; it stops when the object is deactivated.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return EngineLoop.StartCoroutine(this, routine);
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;

		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;

		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// rotation and localEulerAngles are two separately stored fields here: setting one leaves
		/// the other as it was, and neither is combined with the parent's. In Unity they describe
		/// the same orientation, and rotation is in world space.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;

		public Vector3 localEulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		public Transform root
		{
			get { return parentTransform == null ? this : parentTransform.root; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		/// <summary>World position: the parent's position plus the local offset (no rotation or scale).</summary>
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void SetParent(Transform newParent)
		{
			SetParent(newParent, true);
		}

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			if (newParent == parentTransform)
			{
				return;
			}
			Vector3 world = position;
			bool wasActive = gameObject.activeInHierarchy;
			if (parentTransform != null)
			{
				parentTransform.children.Remove(this);
			}
			parentTransform = newParent;
			if (newParent != null)
			{
				newParent.children.Add(this);
			}
			if (worldPositionStays)
			{
				position = world;
			}
			if (wasActive != gameObject.activeInHierarchy)
			{
				EngineLoop.ActivationChanged(gameObject, gameObject.activeInHierarchy);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}
}
