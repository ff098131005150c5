// Stand-in for the Unity engine's runtime services: Time, Input, Screen, Camera, Debug, Application, PlayerPrefs
// (kept in a file under Application.persistentDataPath), Resources (host-registered prefabs, blank placeholders
// for art and sound), WWW (local files only), and the components that only hold state here (AudioSource,
// Animator, CanvasGroup, Canvas). Nothing is drawn or played.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime, unscaledDeltaTime, unscaledTime, realtimeSinceStartup;
		public static float timeScale = 1f;
		public static int frameCount;

		internal static void Reset()
		{
			time = deltaTime = unscaledDeltaTime = unscaledTime = realtimeSinceStartup = 0f;
			timeScale = 1f;
			frameCount = 0;
		}

		internal static void Advance(float seconds)
		{
			frameCount++;
			unscaledDeltaTime = seconds;
			deltaTime = seconds * timeScale;
			time += deltaTime;
			unscaledTime += seconds;
			realtimeSinceStartup += seconds;
		}
	}

	public enum KeyCode { None, R }

	public static class Input
	{
		// Set by the host: where the pointer is.
		public static Vector3 mousePosition;

		public static bool GetKeyDown(KeyCode key) { return false; }
	}

	public static class Screen
	{
		public static int width = 1080, height = 1920;
	}

	public sealed class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (Object o in EngineHost.FindAll(typeof(Camera)))
					if (((Camera)o).CompareTag("MainCamera") && ((Camera)o).enabled) return (Camera)o;
				return null;
			}
		}

		// No projection here: screen and world coordinates are the same.
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public static class Debug
	{
		public static bool isDebugBuild { get { return false; } }
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public static class Application
	{
		// Where the game's data files are: UNITY_DATA_PATH, else the Assets folder beside the program.
		public static string dataPath { get { return Folder("UNITY_DATA_PATH", "Assets"); } }

		// A writable folder: UNITY_PERSISTENT_DATA_PATH, else the Persistent folder beside the program.
		public static string persistentDataPath { get { return Folder("UNITY_PERSISTENT_DATA_PATH", "Persistent"); } }

		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		public static string version { get { return "1.0"; } }

		static string Folder(string variable, string beside)
		{
			string path = Environment.GetEnvironmentVariable(variable);
			if (string.IsNullOrEmpty(path)) path = Path.Combine(AppContext.BaseDirectory, beside);
			path = Path.GetFullPath(path).TrimEnd('/');
			Directory.CreateDirectory(path);
			return path;
		}

		public static void OpenURL(string url)
		{
			EngineHost.OpenedUrls.Add(url);
			Console.WriteLine("OpenURL: " + url);
		}

		public static AsyncOperation LoadLevelAsync(int index) { return EngineHost.RequestLoad(index); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static bool changed;
		static string file;

		static PlayerPrefs() { Load(); AppDomain.CurrentDomain.ProcessExit += delegate { SaveIfChanged(); }; }

		// Reads the store from Application.persistentDataPath (lines of type, key and value).
		internal static void Load()
		{
			values.Clear();
			changed = false;
			file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
			if (!File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
				if (p[0] == "i") values[key] = int.Parse(v);
				else if (p[0] == "f") values[key] = float.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
				else values[key] = v;
			}
		}

		internal static void SaveIfChanged() { if (changed) Save(); }

		public static void Save()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in values)
			{
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string v = kv.Value is float ? ((float)kv.Value).ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString();
				sb.Append(type).Append('\t').Append(Uri.EscapeDataString(kv.Key)).Append('\t').Append(Uri.EscapeDataString(v)).Append('\n');
			}
			File.WriteAllText(file, sb.ToString());
			changed = false;
		}

		static void Set(string key, object value) { values[key] = value; changed = true; }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (values.Remove(key)) changed = true; }
		public static void DeleteAll() { values.Clear(); changed = true; }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>();

		internal static void Clear() { prefabs.Clear(); placeholders.Clear(); }

		// A prefab that the host registered, else a blank placeholder object named after the path.
		public static Object Load(string path) { return Load(path, typeof(GameObject)); }

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static Object Load(string path, Type type)
		{
			GameObject prefab;
			if (prefabs.TryGetValue(path, out prefab) && type.IsAssignableFrom(typeof(GameObject))) return prefab;
			string key = type.Name + ":" + path;
			Object o;
			if (placeholders.TryGetValue(key, out o)) return o;
			if (type == typeof(GameObject) || type == typeof(Object))
				o = EngineHost.RegisterPrefab(path, delegate { return new GameObject(Path.GetFileName(path)); });
			else
				o = (Object)Activator.CreateInstance(type, true);
			o.name = Path.GetFileName(path);
			placeholders[key] = o;
			return o;
		}
	}

	public sealed class Sprite : Object
	{
		public Texture2D texture;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			Sprite s = new Sprite();
			s.texture = texture;
			s.name = texture == null ? "" : texture.name;
			return s;
		}
	}

	public sealed class Texture2D : Object
	{
		public int width, height;
		byte[] data = new byte[0];

		Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }

		// Keeps the encoded image as it is: nothing is decoded or drawn here.
		public bool LoadImage(byte[] bytes) { data = bytes ?? new byte[0]; return data.Length > 0; }
		public byte[] EncodeToPNG() { return data; }
	}

	public sealed class AudioClip : Object { }

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop, mute;
		bool playing, paused;

		public bool isPlaying { get { return playing && !paused; } }
		public void Play() { playing = true; paused = false; }
		public void Stop() { playing = false; paused = false; }
		public void Pause() { paused = true; }
		public void UnPause() { paused = false; }
	}

	public sealed class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public string lastTrigger;

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
		public void SetTrigger(string name) { lastTrigger = name; }

		// The host's part: the clip played when the object is enabled, its length and the animation event at its end,
		// a method of the object's scripts called by name.
		public float length;
		public string endEvent;
		float played;

		void OnEnable() { played = 0f; }

		void Update()
		{
			if (endEvent == null || played >= length) return;
			played += Time.deltaTime;
			if (played >= length) gameObject.SendMessage(endEvent);
		}
	}

	public sealed class CanvasGroup : Behaviour
	{
		public bool blocksRaycasts = true;
		public bool interactable = true;
		public float alpha = 1f;
	}

	public sealed class Canvas : Behaviour
	{
		public bool overrideSorting;
		public int sortingOrder;
	}

	// Reads local files only: there is no network here and no APK to read from.
	public sealed class WWW
	{
		public readonly string url;
		public readonly byte[] bytes = new byte[0];
		public readonly string error;

		public WWW(string url)
		{
			this.url = url;
			string path = url.StartsWith("file://") ? url.Substring(7) : null;
			if (path != null && File.Exists(path)) bytes = File.ReadAllBytes(path);
			else error = "cannot read " + url;
		}

		public bool isDone { get { return true; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }

		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
	}

	// Immediate-mode GUI: the host types into the next text field drawn and presses a button by its label;
	// both take effect in the next OnGUI call.
	public static class GUI
	{
		public static string hostText, hostPress;

		public static string TextField(Rect position, string text, int maxLength)
		{
			if (hostText == null) return text;
			string typed = hostText.Length > maxLength ? hostText.Substring(0, maxLength) : hostText;
			hostText = null;
			return typed;
		}

		public static bool Button(Rect position, string text)
		{
			if (hostPress != text) return false;
			hostPress = null;
			return true;
		}
	}

	public class UnassignedReferenceException : Exception
	{
		public UnassignedReferenceException(string message) : base(message) { }
	}
}
