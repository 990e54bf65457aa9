// The host (stand-in for the Unity player): settings, the scenes, the frame loop and the typed commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	// Settings: environment GAME_PREFS, GAME_DEVICE_ID, GAME_DEVICE (Handheld/Desktop), GAME_ONLINE (1/0), GAME_SEED,
	// or the arguments --prefs DIR, --device-id ID, --device Handheld|Desktop, --online 1|0, --seed N.
	public static int Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
		string Setting(string arg, string env, string def)
		{
			int i = Array.IndexOf(args, arg);
			return i >= 0 && i + 1 < args.Length ? args[i + 1] : Environment.GetEnvironmentVariable(env) ?? def;
		}
		Engine.PrefsFolder = Setting("--prefs", "GAME_PREFS",
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".zombie-prefs"));
		Directory.CreateDirectory(Engine.PrefsFolder);
		var id = Setting("--device-id", "GAME_DEVICE_ID", null);
		if (id != null) Engine.DeviceId = id;
		Engine.DeviceType = Setting("--device", "GAME_DEVICE", "Handheld") == "Desktop" ? DeviceType.Desktop : DeviceType.Handheld;
		Engine.Online = Setting("--online", "GAME_ONLINE", "1") != "0";
		var seed = Setting("--seed", "GAME_SEED", null);
		if (seed != null) Engine.Seed(int.Parse(seed));

		Scenes.RegisterAll();
		Commands.Start();
		if (Engine.QuitRequested) Console.WriteLine("(the game quit)");
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			if (!Commands.Run(line, Console.Out)) break;
		if (!Engine.QuitRequested) Commands.Run("quit", Console.Out);
		return 0;
	}
}

// Typed commands, one a line; each acts through the engine's input and runs frames. Tests call Run as well.
public static class Commands
{
	// Starts the game: the first scene, whose splash loads the main menu after the first frame, and half a second of
	// the menu (its start delay), so the first typed tap reaches it.
	public static void Start()
	{
		Engine.LoadFirst("startScene");
		Frames(16);
	}

	// Returns false once the game quits (the command "quit", or the game itself).
	public static bool Run(string line, TextWriter output)
	{
		var w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return !Engine.QuitRequested;
		float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
		switch (w[0])
		{
			case "tap":
				if (!Down(w[1], output)) break;
				Frames(2); Engine.TouchUp(); Frames(6);
				break;
			case "press": if (Down(w[1], output)) Frames(2); break;
			case "release": Engine.TouchUp(); Frames(6); break;
			case "drag":
				bool named = w.Length > 3;
				if (named) { if (!Down(w[1], output)) break; }
				else Engine.TouchDown(new Vector2(Screen.width / 2f, Screen.height / 2f));
				Frames(1);
				float dx = F(w.Length - 2), dy = F(w.Length - 1);
				int n = Math.Max(1, (int)Math.Ceiling(Math.Max(Math.Abs(dx), Math.Abs(dy)) / 20));
				for (int i = 0; i < n; i++) { Engine.TouchMove(new Vector2(dx / n, dy / n)); Frames(1); }
				Engine.TouchUp(); Frames(6);
				break;
			case "key": Engine.Key(w[1]); Frames(2); break;
			case "wait": Engine.Run(F(1)); break;
			case "show":
				var go = Engine.SceneObjects().FirstOrDefault(o => o.name == w[1]);
				if (go == null) { output.WriteLine("no object " + w[1]); break; }
				var tm = go.GetComponent<TextMesh>();
				var p = go.transform.position;
				var s = Engine.ScreenPointOf(go);
				var l = go.transform.localScale;
				// Local rotation as Unity's euler angles (0..360; y, then x, then z).
				var q = go.transform.localRotation;
				float Deg(double rad) => (float)Math.Round((rad * 180 / Math.PI + 360) % 360, 2) % 360;
				var r = go.GetComponent<Renderer>();
				output.WriteLine(string.Format(CultureInfo.InvariantCulture,
					"{0}: {1}{2} at ({3:0.##}, {4:0.##}, {5:0.##}) screen ({6:0}, {7:0}) scale ({8:0.###}, {9:0.###}, {10:0.###}) rotation ({11:0.##}, {12:0.##}, {13:0.##}){14}",
					go.name, go.activeInHierarchy ? "active" : "inactive", tm != null ? " text \"" + tm.text + "\"" : "", p.x, p.y, p.z, s.x, s.y,
					l.x, l.y, l.z, Deg(Math.Asin(Math.Clamp(2 * (q.w * q.x - q.y * q.z), -1, 1))),
					Deg(Math.Atan2(2 * (q.w * q.y + q.x * q.z), 1 - 2 * (q.x * q.x + q.y * q.y))),
					Deg(Math.Atan2(2 * (q.w * q.z + q.x * q.y), 1 - 2 * (q.x * q.x + q.z * q.z))),
					r != null ? string.Format(CultureInfo.InvariantCulture, " alpha {0:0.###} offset ({1:0.###}, {2:0.###})",
						r.material.color.a, r.material.mainTextureOffset.x, r.material.mainTextureOffset.y) : ""));
				break;
			case "screen":
				output.WriteLine("[" + Engine.SceneName + "]");
				foreach (var o in Engine.SceneObjects())
				{
					var t = o.GetComponent<TextMesh>();
					if (t != null && o.activeInHierarchy && !string.IsNullOrEmpty(t.text)) output.WriteLine("  " + o.name + ": " + t.text);
				}
				break;
			case "quit": Application.Quit(); Engine.Step(); return false;
			default: output.WriteLine("unknown command: " + line); break;
		}
		if (Engine.QuitRequested) output.WriteLine("(the game quit)");
		return !Engine.QuitRequested;
	}

	static bool Down(string name, TextWriter output)
	{
		var go = GameObject.Find(name);
		if (go == null)
		{
			output.WriteLine(Engine.SceneObjects().Any(o => o.name == name) ? name + " is not active" : "no object " + name);
			return false;
		}
		Engine.TouchDown(Engine.ScreenPointOf(go));
		return true;
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Step();
	}
}
