// Stand-in for the Unity 4 engine API (UnityEngine): time, saved preferences, application, resources, device and log.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		internal static float now;
		public static float time => now;
		public static float deltaTime => Engine.FrameTime * timeScale;
		public static float timeScale { get; set; } = 1;
	}

	// Kept in PrefsFolder/playerprefs.txt, one "type<TAB>key<TAB>value" line per key, written by Save and at quit.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> store;
		static string loadedFrom;

		internal static void Forget() { store = null; }
		static string File => Path.Combine(Engine.PrefsFolder, "playerprefs.txt");
		static string Esc(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		static string Unesc(string s)
		{
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length) { c = s[++i]; c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c; }
				b.Append(c);
			}
			return b.ToString();
		}

		static Dictionary<string, object> Data
		{
			get
			{
				if (store is object && loadedFrom == Engine.PrefsFolder) return store;
				store = new Dictionary<string, object>();
				loadedFrom = Engine.PrefsFolder;
				if (System.IO.File.Exists(File))
					foreach (var line in System.IO.File.ReadAllLines(File))
					{
						var p = line.Split('\t');
						if (p.Length != 3) continue;
						string k = Unesc(p[1]), v = Unesc(p[2]);
						store[k] = p[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture) : p[0] == "f" ? (object)float.Parse(v, CultureInfo.InvariantCulture) : v;
					}
				return store;
			}
		}

		public static bool HasKey(string key) => Data.ContainsKey(key);
		public static int GetInt(string key) => Data.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static float GetFloat(string key) => Data.TryGetValue(key, out var v) && v is float f ? f : 0f;
		public static string GetString(string key) => Data.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetInt(string key, int value) { Data[key] = value; }
		public static void SetFloat(string key, float value) { Data[key] = value; }
		public static void SetString(string key, string value) { Data[key] = value ?? ""; }
		public static void DeleteAll() { Data.Clear(); }
		public static void Save()
		{
			var b = new StringBuilder();
			foreach (var kv in Data)
			{
				string t = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				b.Append(t).Append('\t').Append(Esc(kv.Key)).Append('\t')
					.Append(Esc(kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(kv.Value, CultureInfo.InvariantCulture))).Append('\n');
			}
			Directory.CreateDirectory(Engine.PrefsFolder);
			System.IO.File.WriteAllText(File, b.ToString());
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			if (Engine.scenes.ContainsKey(name)) Engine.nextLevel = name;
			else Engine.Error("Level '" + name + "' is not in the build");
		}
		public static void Quit() { Engine.QuitRequested = true; }
		/// <summary>
		/// Only logs the address here, unlike Unity, which opens it with the system's default
		/// handler.
		/// </summary>
		public static void OpenURL(string url) { Engine.Say("OpenURL: " + url); }
	}

	public static class Resources
	{
		/// <summary>
		/// A path that is not registered gives a new blank object in this stub, named after the
		/// path's last segment and registered for later loads; Unity returns null for an asset it
		/// cannot find.
		/// </summary>
		public static Object Load(string path, System.Type systemTypeInstance)
		{
			if (Engine.resources.TryGetValue(path, out var o) && systemTypeInstance.IsInstanceOfType(o)) return o;
			if (systemTypeInstance == typeof(GameObject)) Engine.Say("Resources.Load: '" + path + "' not registered, blank object");
			o = systemTypeInstance == typeof(GameObject) ? new GameObject(path) : (Object)System.Activator.CreateInstance(systemTypeInstance, true);
			o.name = path.Substring(path.LastIndexOf('/') + 1);
			Engine.RegisterResource(path, o);
			return o;
		}
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
	}

	public enum DeviceType { Unknown, Handheld, Console, Desktop }

	public static class SystemInfo
	{
		public static DeviceType deviceType => Engine.DeviceType;
		public static string deviceUniqueIdentifier => Engine.DeviceId;
	}

	// There is no device to vibrate here: each vibration is logged.
	public static class Handheld
	{
		public static void Vibrate() { Engine.Say("device: vibrate"); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 960 by 640 in this stub, unlike Unity, where width and height give the size of
		/// the real screen or window.
		/// </summary>
		public static int width => 960;
		public static int height => 640;
		public static bool lockCursor { get; set; }
	}

	public enum ConnectionTesterStatus { Error = -2, Undetermined = -1, PublicIPIsConnectable = 5 }

	public static class Network
	{
		public static ConnectionTesterStatus TestConnection() => Engine.Online ? ConnectionTesterStatus.PublicIPIsConnectable : ConnectionTesterStatus.Error;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Say(message is null ? "Null" : message.ToString());
	}

	public enum CursorMode { Auto, ForceSoftware }

	public static class Cursor
	{
		public static Texture2D texture { get; private set; }
		public static Vector2 hotspot { get; private set; }
		public static CursorMode mode { get; private set; }
		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
		{
			Cursor.texture = texture; Cursor.hotspot = hotspot; mode = cursorMode;
		}
	}
}
