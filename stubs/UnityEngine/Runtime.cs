// Stand-in for the Unity engine's runtime services: Time on the host's fixed step, Debug to the error
// stream, Application (OpenURL prints the address), PlayerPrefs kept in a file, Resources, Screen,
// host-driven Input and JsonUtility. Resources.Load reads a text asset from the Resources folder beside
// the game; other assets are blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }

		public static float deltaTime
		{
			get { return fixedDeltaTime * timeScale; }
		}

		public static float fixedDeltaTime { get; set; } = 0.02f;

		public static float timeScale { get; set; } = 1f;

		public static float realtimeSinceStartup { get; private set; }

		internal static void Advance()
		{
			time += deltaTime;
			// Real time also moves by the fixed step each tick, not by the wall clock as in Unity.
			realtimeSinceStartup += fixedDeltaTime;
		}

		internal static void Reset()
		{
			time = 0f;
			realtimeSinceStartup = 0f;
			timeScale = 1f;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + message);
		}

		public static void LogException(Exception exception)
		{
			Console.Error.WriteLine("Exception: " + exception);
		}

		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}
	}

	public enum RuntimePlatform
	{
		WindowsPlayer = 2,
		Android = 11
	}

	public static class Application
	{
		/// <summary>
		/// This property is settable and stays Android unless the host changes it; Unity reports
		/// the running platform and has no setter.
		/// </summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

		public static string persistentDataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "save");

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	/// <summary>
	/// The host has no vibrator: a vibration is printed.
	/// </summary>
	public static class Handheld
	{
		public static void Vibrate()
		{
			Console.WriteLine("Vibrate");
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;
		static string loadedFrom;

		static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
		}

		static Dictionary<string, JsonElement> Values
		{
			get
			{
				if (values == null || loadedFrom != FilePath)
				{
					loadedFrom = FilePath;
					values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)) : new Dictionary<string, JsonElement>();
				}
				return values;
			}
		}

		static void Set(string key, object value)
		{
			Values[key] = JsonSerializer.SerializeToElement(value);
			Directory.CreateDirectory(Application.persistentDataPath);
			// Every set rewrites the whole file at once; Unity holds changes until Save or quit.
			File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value);
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			JsonElement v;
			return Values.TryGetValue(key, out v) && v.ValueKind == JsonValueKind.Number ? (int)v.GetDouble() : defaultValue;
		}

		public static float GetFloat(string key)
		{
			return GetFloat(key, 0f);
		}

		public static float GetFloat(string key, float defaultValue)
		{
			JsonElement v;
			return Values.TryGetValue(key, out v) && v.ValueKind == JsonValueKind.Number ? (float)v.GetDouble() : defaultValue;
		}

		public static string GetString(string key)
		{
			return GetString(key, "");
		}

		public static string GetString(string key, string defaultValue)
		{
			JsonElement v;
			return Values.TryGetValue(key, out v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			return Load(path, typeof(GameObject));
		}

		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (type == typeof(TextAsset) && File.Exists(file))
			{
				return new TextAsset(File.ReadAllText(file)) { name = path };
			}
			if (type == typeof(GameObject))
			{
				GameObject holder = Holder();
				Transform found = holder.transform.Find(path);
				if (found != null)
				{
					return found.gameObject;
				}
				// A missing asset yields a blank GameObject kept under the inactive holder, where
				// Unity's Resources.Load returns null.
				GameObject blank = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
				blank.transform.SetParent(holder.transform, false);
				return blank;
			}
			// Other types, and a text asset whose file does not exist, give a new blank instance
			// rather than null as in Unity.
			Object o = (Object)Activator.CreateInstance(type, true);
			o.name = path.Substring(path.LastIndexOf('/') + 1);
			return o;
		}

		static GameObject Holder()
		{
			foreach (GameObject go in Engine.Roots())
			{
				if (go.name == "Resources" && !go.activeSelf)
				{
					return go;
				}
			}
			GameObject holder = new GameObject("Resources");
			holder.SetActive(false);
			Object.DontDestroyOnLoad(holder);
			return holder;
		}
	}

	public class TextAsset : Object
	{
		public TextAsset()
		{
			text = "";
		}

		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; private set; }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1920;

		public static int height { get; set; } = 1080;
	}

	public enum KeyCode
	{
		None = 0,
		Space = 32,
		Alpha9 = 57,
		W = 119,
		A = 97,
		S = 115,
		D = 100,
		Escape = 27,
		Mouse0 = 323
	}

	public static class Input
	{
		static HashSet<KeyCode> held = new HashSet<KeyCode>();
		static HashSet<KeyCode> down = new HashSet<KeyCode>();
		static HashSet<KeyCode> up = new HashSet<KeyCode>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>
		/// Where the host's pointer last was, in screen points.
		/// </summary>
		public static Vector3 mousePosition { get; set; }

		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed && held.Add(key))
			{
				down.Add(key);
			}
			else if (!pressed && held.Remove(key))
			{
				up.Add(key);
			}
		}

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return up.Contains(key);
		}

		public static float GetAxis(string axisName)
		{
			float v;
			// An unknown axis reads as 0 here; Unity throws for an axis that is not set up.
			return axes.TryGetValue(axisName, out v) ? v : 0f;
		}

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
		}
	}

	public static class JsonUtility
	{
		public static T FromJson<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
		}
	}

	public struct LayerMask
	{
		static List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

		public static int NameToLayer(string layerName)
		{
			int i = names.IndexOf(layerName);
			// An unknown name gets a new layer here, where Unity returns -1.
			if (i < 0)
			{
				names.Add(layerName);
				i = names.Count - 1;
			}
			return i;
		}

		public static int GetMask(params string[] layerNames)
		{
			int mask = 0;
			foreach (string n in layerNames)
			{
				mask |= 1 << NameToLayer(n);
			}
			return mask;
		}
	}
}
