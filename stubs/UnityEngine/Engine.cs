// Stand-in for the rest of Unity's UnityEngine.dll that the game's scripts call: time, logging,
// application, coroutine waits, inspector attributes, camera, shaders, materials and renderers,
// PlayerPrefs and scene loading. Not Unity itself; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Game time runs in fixed steps of 1/60 s, one frame a step.</summary>
		public static float fixedDeltaTime
		{
			get { return 1f / 60f; }
		}

		public static float deltaTime
		{
			get { return fixedDeltaTime; }
		}

		public static int frameCount
		{
			get { return (int)EngineLoop.frame; }
		}
	}

	public enum LogType
	{
		Error = 0,
		Assert = 1,
		Warning = 2,
		Log = 3,
		Exception = 4
	}

	public static class Debug
	{
		static void Write(LogType type, string message, string stackTrace)
		{
			string prefix = type == LogType.Log ? string.Empty : type + ": ";
			Console.WriteLine(prefix + message);
			Application.Report(message, stackTrace, type);
		}

		public static void Log(object message)
		{
			Write(LogType.Log, message == null ? "Null" : message.ToString(), string.Empty);
		}

		public static void LogWarning(object message)
		{
			Write(LogType.Warning, message == null ? "Null" : message.ToString(), string.Empty);
		}

		public static void LogError(object message)
		{
			Write(LogType.Error, message == null ? "Null" : message.ToString(), string.Empty);
		}

		public static void LogException(Exception exception)
		{
			Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? string.Empty);
		}
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;

		public static bool isEditor
		{
			get { return false; }
		}

		/// <summary>No browser here: the address is logged as the page that would open.</summary>
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}

		internal static void Report(string condition, string stackTrace, LogType type)
		{
			if (logMessageReceived != null)
			{
				logMessageReceived(condition, stackTrace, type);
			}
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		public readonly string header;

		public HeaderAttribute(string header)
		{
			this.header = header;
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		public readonly float min;
		public readonly float max;

		public RangeAttribute(float min, float max)
		{
			this.min = min;
			this.max = max;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class HideInInspector : Attribute
	{
	}

	public class Shader : Object
	{
		public Shader(string name)
		{
			this.name = name;
		}
	}

	public class Material : Object
	{
		public Shader shader;

		public Material(Shader shader)
		{
			this.shader = shader;
			name = shader == null ? "Material" : shader.name;
		}

		/// <summary>A renderer's own copy of the material, as Renderer.materials hands out.</summary>
		internal virtual Material Instance()
		{
			Material copy = (Material)CloneShallow();
			copy.name = name + " (Instance)";
			return copy;
		}
	}

	/// <summary>
	/// Legacy Substance material: it keeps the values of the procedural properties it was made
	/// with; RebuildTextures draws nothing.
	/// </summary>
	public sealed class ProceduralMaterial : Material
	{
		Dictionary<string, object> properties = new Dictionary<string, object>();

		public ProceduralMaterial(string name, params string[] propertyNames) : base(null)
		{
			this.name = name;
			foreach (string property in propertyNames)
			{
				properties[property] = null;
			}
		}

		public bool HasProceduralProperty(string inputName)
		{
			return properties.ContainsKey(inputName);
		}

		public void SetProceduralFloat(string inputName, float value)
		{
			if (HasProceduralProperty(inputName))
			{
				properties[inputName] = value;
			}
		}

		public float GetProceduralFloat(string inputName)
		{
			object value;
			return properties.TryGetValue(inputName, out value) && value is float ? (float)value : 0f;
		}

		public void SetProceduralColor(string inputName, Color value)
		{
			if (HasProceduralProperty(inputName))
			{
				properties[inputName] = value;
			}
		}

		public Color GetProceduralColor(string inputName)
		{
			object value;
			return properties.TryGetValue(inputName, out value) && value is Color ? (Color)value : Color.black;
		}

		public void RebuildTextures()
		{
		}

		internal override Material Instance()
		{
			ProceduralMaterial copy = (ProceduralMaterial)base.Instance();
			copy.properties = new Dictionary<string, object>(properties);
			return copy;
		}

		public void ClearCache()
		{
		}
	}

	/// <summary>materials gives this renderer's own instances of its materials (made on first use), as Unity does.</summary>
	public class Renderer : Component
	{
		Material[] rendererMaterials = new Material[0];

		bool instanced;

		public Material[] materials
		{
			get
			{
				if (!instanced)
				{
					instanced = true;
					rendererMaterials = Array.ConvertAll(rendererMaterials, m => m == null ? null : m.Instance());
				}
				return (Material[])rendererMaterials.Clone();
			}
			set
			{
				rendererMaterials = value ?? new Material[0];
				instanced = false;
			}
		}
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		/// <summary>The shader that SetReplacementShader asked every object to draw with.</summary>
		public Shader replacementShader;

		public string replacementTag;

		/// <summary>The first enabled camera on an active object.</summary>
		public static Camera main
		{
			get
			{
				foreach (Camera camera in FindObjectsOfType<Camera>())
				{
					if (camera.enabled)
					{
						return camera;
					}
				}
				return null;
			}
		}

		public void SetReplacementShader(Shader shader, string replacementTag)
		{
			replacementShader = shader;
			this.replacementTag = replacementTag;
		}
	}

	/// <summary>
	/// Saved data, kept in a text file (one key a line) that is written on every change. The path is
	/// the PLAYERPREFS_PATH environment variable, else playerprefs.txt in the user's data folder.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> entries;

		static string FilePath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH");
				if (string.IsNullOrEmpty(path))
				{
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-playerprefs.txt");
				}
				return path;
			}
		}

		/// <summary>Reads the file again (the path may have changed).</summary>
		internal static void Reload()
		{
			entries = new Dictionary<string, string>();
			string path = FilePath;
			if (!File.Exists(path))
			{
				return;
			}
			foreach (string line in File.ReadAllLines(path))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0)
				{
					entries[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
				}
			}
		}

		static Dictionary<string, string> Entries
		{
			get
			{
				if (entries == null)
				{
					Reload();
				}
				return entries;
			}
		}

		static string Escape(string text)
		{
			return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");
		}

		static string Unescape(string text)
		{
			return text.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");
		}

		public static void Save()
		{
			string path = FilePath;
			string folder = Path.GetDirectoryName(Path.GetFullPath(path));
			Directory.CreateDirectory(folder);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> entry in Entries)
			{
				lines.Add(Escape(entry.Key) + "\t" + Escape(entry.Value));
			}
			File.WriteAllLines(path, lines);
		}

		static void Set(string key, string value)
		{
			Entries[key] = value;
			Save();
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			string text;
			int value;
			return Entries.TryGetValue(key, out text) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single = 0,
		Additive = 1
	}

	public struct Scene
	{
		internal string sceneName;

		public string name
		{
			get { return sceneName; }
		}
	}

	/// <summary>LoadScene hands the scene to the host (EngineLoop.SceneBuilder) at the end of the step, as Unity loads it on the next frame.</summary>
	public static class SceneManager
	{
		public static event Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;

		public static void LoadScene(string sceneName)
		{
			EngineLoop.RequestScene(sceneName);
		}

		public static Scene GetActiveScene()
		{
			Scene scene = new Scene();
			scene.sceneName = EngineLoop.activeScene;
			return scene;
		}

		internal static void FireSceneLoaded(string sceneName)
		{
			if (sceneLoaded != null)
			{
				Scene scene = new Scene();
				scene.sceneName = sceneName;
				sceneLoaded(scene, LoadSceneMode.Single);
			}
		}
	}
}

namespace UnityEngine.Scripting
{
	[AttributeUsage(AttributeTargets.All)]
	public class PreserveAttribute : Attribute
	{
	}
}
