// Stand-in for Unity's player loop: the part of the engine that calls the scripts' messages
// (Awake, OnEnable, Start, FixedUpdate, Update, OnDisable, OnDestroy), runs Invoke and
// coroutines in game time, destroys objects and loads scenes. Not Unity itself. The host calls
// Boot once and Step for every fixed step of 1/60 s; it builds each scene in SceneBuilder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		/// <summary>Builds the named scene's objects; returns false for a scene it does not know.</summary>
		public static Func<string, bool> SceneBuilder;

		internal static long frame;

		static readonly List<GameObject> objects = new List<GameObject>();

		static int loading;

		static string pendingScene;

		internal static string activeScene = string.Empty;

		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public long due;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public long due;
		}

		static readonly List<Invocation> invocations = new List<Invocation>();

		static readonly List<Routine> routines = new List<Routine>();

		static readonly List<Object> destroys = new List<Object>();

		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		/// <summary>
		/// Starts from nothing (no objects, time 0, saved data read again) and loads the first scene.
		/// What was there is destroyed newest first, so the objects made first (the persistent ones)
		/// are still there while the others go.
		/// </summary>
		public static void Boot(string firstScene)
		{
			GameObject[] existing = objects.ToArray();
			System.Array.Reverse(existing);
			foreach (GameObject go in existing)
			{
				if (go.transform.parent == null)
				{
					DestroyNow(go);
				}
			}
			objects.Clear();
			invocations.Clear();
			routines.Clear();
			destroys.Clear();
			frame = 0;
			pendingScene = null;
			PlayerPrefs.Reload();
			LoadSceneNow(firstScene);
		}

		/// <summary>One fixed step and one frame: Start, FixedUpdate, Update, Invoke, coroutines, destroys, scene load.</summary>
		public static void Step()
		{
			RunStarts();
			// Each step runs FixedUpdate exactly once and then Update once, with Time.deltaTime
			// fixed at 1/60 s; Unity may run FixedUpdate zero, one or several times in a frame.
			Broadcast("FixedUpdate");
			RunStarts();
			Broadcast("Update");
			RunInvokes();
			RunRoutines();
			RunDestroys();
			if (pendingScene != null)
			{
				string scene = pendingScene;
				pendingScene = null;
				LoadSceneNow(scene);
			}
			frame++;
		}

		internal static void RequestScene(string sceneName)
		{
			pendingScene = sceneName;
		}

		static void LoadSceneNow(string sceneName)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.transform.parent == null && !go.dontDestroyOnLoad && !go.destroyed)
				{
					DestroyNow(go);
				}
			}
			activeScene = sceneName;
			int before = objects.Count;
			loading++;
			bool known = SceneBuilder != null && SceneBuilder(sceneName);
			loading--;
			if (!known)
			{
				Debug.Log("Scene '" + sceneName + "' has no objects here: it loads empty.");
			}
			List<GameObject> loaded = objects.GetRange(before, objects.Count - before);
			foreach (GameObject go in loaded)
			{
				if (!go.destroyed && go.activeInHierarchy)
				{
					foreach (Component component in go.components.ToArray())
					{
						if (component is Behaviour)
						{
							Activate((Behaviour)component);
						}
					}
				}
			}
			SceneManagement.SceneManager.FireSceneLoaded(sceneName);
		}

		internal static long StepsFor(float seconds)
		{
			if (seconds <= 0f)
			{
				return 0;
			}
			// Waits become whole steps, rounded up: 0.51 s gives 0.51 × 60 = 30.6, so 31 steps,
			// and 0.5 s gives 30; the 0.001 stops a float error just above a whole number from
			// adding a step. Unity instead compares the time that frames actually took.
			return (long)Math.Ceiling(seconds / Time.fixedDeltaTime - 0.001);
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static IEnumerable<GameObject> LiveObjects()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed)
				{
					yield return go;
				}
			}
		}

		internal static void ComponentAdded(Component component)
		{
			if (loading == 0 && component is Behaviour && component.gameObject.activeInHierarchy)
			{
				Activate((Behaviour)component);
			}
		}

		internal static void ObjectsCreated(GameObject root)
		{
			if (loading == 0 && root.activeInHierarchy)
			{
				ActivationChanged(root, true);
			}
		}

		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			if (loading > 0)
			{
				return;
			}
			List<Behaviour> behaviours = new List<Behaviour>();
			CollectBehaviours(go, behaviours);
			foreach (Behaviour behaviour in behaviours)
			{
				if (behaviour.destroyed)
				{
					continue;
				}
				if (nowActive && behaviour.gameObject.activeInHierarchy)
				{
					Activate(behaviour);
				}
				else if (!nowActive)
				{
					Deactivate(behaviour, true);
				}
			}
		}

		static void CollectBehaviours(GameObject go, List<Behaviour> found)
		{
			foreach (Component component in go.components)
			{
				if (component is Behaviour)
				{
					found.Add((Behaviour)component);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				CollectBehaviours(child.gameObject, found);
			}
		}

		internal static void EnabledChanged(Behaviour behaviour)
		{
			if (loading > 0 || behaviour.destroyed || !behaviour.gameObject.activeInHierarchy)
			{
				return;
			}
			if (behaviour.enabled)
			{
				Activate(behaviour);
			}
			else
			{
				Deactivate(behaviour, false);
			}
		}

		static void Activate(Behaviour behaviour)
		{
			if (!behaviour.awoken)
			{
				behaviour.awoken = true;
				Send(behaviour, "Awake");
			}
			if (behaviour.enabled && !behaviour.live && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy)
			{
				behaviour.live = true;
				behaviour.EngineEnabled();
				Send(behaviour, "OnEnable");
			}
		}

		static void Deactivate(Behaviour behaviour, bool objectDeactivated)
		{
			if (!behaviour.live)
			{
				return;
			}
			behaviour.live = false;
			if (objectDeactivated && behaviour is MonoBehaviour)
			{
				StopCoroutines((MonoBehaviour)behaviour);
			}
			behaviour.EngineDisabled();
			Send(behaviour, "OnDisable");
		}

		static void RunStarts()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed)
				{
					continue;
				}
				foreach (Component component in go.components.ToArray())
				{
					Behaviour behaviour = component as Behaviour;
					if (behaviour != null && behaviour.live && !behaviour.started && !behaviour.destroyed && !DestroyedThisStep(behaviour))
					{
						behaviour.started = true;
						Send(behaviour, "Start");
					}
				}
			}
		}

		/// <summary>Like Unity, an object destroyed before its first update (a duplicate destroying itself in Awake) gets no Start.</summary>
		static bool DestroyedThisStep(Behaviour behaviour)
		{
			foreach (Object pending in destroys)
			{
				if (pending == (object)behaviour)
				{
					return true;
				}
				for (Transform t = behaviour.transform; t != null; t = t.parent)
				{
					if (pending == (object)t.gameObject)
					{
						return true;
					}
				}
			}
			return false;
		}

		static void Broadcast(string message)
		{
			// Messages go out in the order the objects were made, then in component order; Unity
			// promises no such order unless a script execution order is set.
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed)
				{
					continue;
				}
				foreach (Component component in go.components.ToArray())
				{
					Behaviour behaviour = component as Behaviour;
					if (behaviour != null && behaviour.live && behaviour.started && !behaviour.destroyed)
					{
						Send(behaviour, message);
					}
				}
			}
		}

		static MethodInfo FindMethod(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!messages.TryGetValue(type, out byName))
			{
				byName = new Dictionary<string, MethodInfo>();
				messages[type] = byName;
			}
			MethodInfo method;
			if (!byName.TryGetValue(name, out method))
			{
				for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour); t = t.BaseType)
				{
					method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
					if (method != null)
					{
						break;
					}
				}
				byName[name] = method;
			}
			return method;
		}

		/// <summary>Calls a message if the script has it; an exception is logged and the loop goes on, as in Unity.</summary>
		static void Send(Behaviour behaviour, string message)
		{
			MethodInfo method = FindMethod(behaviour.GetType(), message);
			if (method != null)
			{
				Call(behaviour, method);
			}
		}

		static void Call(Behaviour behaviour, MethodInfo method)
		{
			try
			{
				method.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		internal static void AddInvoke(MonoBehaviour target, string method, float time)
		{
			Invocation invocation = new Invocation();
			invocation.target = target;
			invocation.method = method;
			invocation.due = frame + StepsFor(time);
			invocations.Add(invocation);
		}

		internal static void CancelInvoke(MonoBehaviour target, string method)
		{
			invocations.RemoveAll(i => i.target == (object)target && (method == null || i.method == method));
		}

		internal static bool IsInvoking(MonoBehaviour target, string method)
		{
			return invocations.Exists(i => i.target == (object)target && i.method == method);
		}

		static void RunInvokes()
		{
			foreach (Invocation invocation in invocations.ToArray())
			{
				if (invocation.due > frame || !invocations.Contains(invocation))
				{
					continue;
				}
				invocations.Remove(invocation);
				if (invocation.target.destroyed)
				{
					continue;
				}
				MethodInfo method = FindMethod(invocation.target.GetType(), invocation.method);
				if (method == null)
				{
					Debug.LogError("Trying to Invoke method: " + invocation.target.GetType().Name + "." + invocation.method + " couldn't be called.");
					continue;
				}
				Call(invocation.target, method);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine();
			r.owner = owner;
			r.routine = routine;
			routines.Add(r);
			Advance(r);
			return new Coroutine();
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			routines.RemoveAll(r => r.owner == (object)owner);
		}

		/// <summary>Moves a routine on to its next wait, or ends it.</summary>
		static void Advance(Routine r)
		{
			bool more;
			try
			{
				more = r.routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if (!more)
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.routine.Current as WaitForSeconds;
			// Anything yielded other than WaitForSeconds resumes on the next step, including null,
			// a Coroutine or an IEnumerator. Unity waits for a yielded Coroutine to finish and
			// runs a yielded IEnumerator as a nested coroutine.
			r.due = frame + (wait == null ? 1 : StepsFor(wait.seconds));
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (!routines.Contains(r) || r.due > frame)
				{
					continue;
				}
				if (r.owner.destroyed)
				{
					routines.Remove(r);
					continue;
				}
				Advance(r);
			}
		}

		internal static void ScheduleDestroy(Object target)
		{
			destroys.Add(target);
		}

		static void RunDestroys()
		{
			Object[] due = destroys.ToArray();
			destroys.Clear();
			foreach (Object target in due)
			{
				if (target.destroyed)
				{
					continue;
				}
				if (target is GameObject)
				{
					DestroyNow((GameObject)target);
				}
				else if (target is Component)
				{
					DestroyComponent((Component)target);
				}
				else
				{
					target.destroyed = true;
				}
			}
		}

		static void DestroyComponent(Component component)
		{
			Behaviour behaviour = component as Behaviour;
			if (behaviour != null)
			{
				Deactivate(behaviour, true);
				if (behaviour.awoken)
				{
					Send(behaviour, "OnDestroy");
				}
			}
			component.destroyed = true;
			component.gameObject.components.Remove(component);
			if (behaviour is MonoBehaviour)
			{
				CancelInvoke((MonoBehaviour)behaviour, null);
			}
		}

		static void DestroyNow(GameObject go)
		{
			if (go.destroyed)
			{
				return;
			}
			if (go.activeInHierarchy)
			{
				ActivationChanged(go, false);
			}
			List<Behaviour> behaviours = new List<Behaviour>();
			CollectBehaviours(go, behaviours);
			foreach (Behaviour behaviour in behaviours)
			{
				if (behaviour.awoken && !behaviour.destroyed)
				{
					Send(behaviour, "OnDestroy");
				}
			}
			// Taken from its parent before it is marked: a destroyed object no longer equals itself.
			if (go.transform.parent != null)
			{
				go.transform.parent.children.Remove(go.transform);
			}
			MarkDestroyed(go);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component component in go.components)
			{
				component.destroyed = true;
				if (component is MonoBehaviour)
				{
					CancelInvoke((MonoBehaviour)component, null);
					StopCoroutines((MonoBehaviour)component);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				MarkDestroyed(child.gameObject);
			}
		}

		/// <summary>Points the fields of a copied component at the copies of the objects they referenced.</summary>
		internal static void RemapReferences(Component clone, Dictionary<Object, Object> map)
		{
			for (Type t = clone.GetType(); t != null && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(clone);
					Object reference = value as Object;
					Object mapped;
					if (reference != null && map.TryGetValue(reference, out mapped))
					{
						field.SetValue(clone, mapped);
					}
					else if (value is Array && !field.IsInitOnly)
					{
						Array copy = (Array)((Array)value).Clone();
						for (int i = 0; i < copy.Length; i++)
						{
							Object element = copy.GetValue(i) as Object;
							if (element != null && map.TryGetValue(element, out mapped))
							{
								copy.SetValue(mapped, i);
							}
						}
						field.SetValue(clone, copy);
					}
				}
			}
		}
	}
}
