// Shared test fixture: a fresh engine on a prefs folder, the host's scenes, a seed and the start; typed commands.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class TestGame
{
	public const string ListedId = "debug-device-0001";

	public static string NewPrefs()
	{
		// A new test is a new process: the game's static fields go back to their first values.
		foreach (var t in typeof(dataControl).Assembly.GetTypes())
		{
			if (t.ContainsGenericParameters) continue;
			foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			t.TypeInitializer?.Invoke(null, null);
		}
		var dir = Path.Combine(Path.GetTempPath(), "game-test-" + Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		return dir;
	}

	// Starts the game as the host does (a new run: the kept objects' statics as a new process has them); returns the
	// log it writes.
	public static StringWriter Start(string prefs, int seed = 1, string deviceId = "test-device-42")
	{
		dontDestroyControl.startOn = dontDestroyControl.missionOn = dontDestroyControl.bossOn = dontDestroy.bannerOn = false;
		dontDestroyControl.currentMap = 0;
		Engine.Reset();
		Engine.PrefsFolder = prefs;
		Engine.DeviceId = deviceId;
		Engine.Seed(seed);
		var log = new StringWriter();
		Engine.Log = log;
		Scenes.RegisterAll();
		Commands.Start();
		return log;
	}

	// Runs typed commands as the host reads them; returns what they print.
	public static string Run(params string[] lines)
	{
		var output = new StringWriter();
		foreach (var line in lines) Commands.Run(line, output);
		return output.ToString();
	}

	public static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;
	public static string[] Texts(params string[] names) => Array.ConvertAll(names, Text);
	public static dataControl Data => GameObject.Find("dataManager").GetComponent<dataControl>();
	public static shootControl Shoot => GameObject.Find("Main Camera").GetComponent<shootControl>();
	public static mainHealthBarControl Player => GameObject.Find("healthBar_trans").GetComponent<mainHealthBarControl>();

	// Runs half seconds until done (each first, if given), for at most that long.
	public static void WaitFor(Func<bool> done, float seconds, Action each = null)
	{
		for (float t = 0; t < seconds && !done(); t += 0.5f) { each?.Invoke(); Run("wait 0.5"); }
		Xunit.Assert.True(done());
	}

	// Drags the view until the object sits under the crosshair (the screen's middle).
	public static void AimAt(GameObject o)
	{
		for (int i = 0; i < 4 && o; i++)
		{
			var p = Engine.ScreenPointOf(o);
			Run("drag " + ((p.x - 480) * 0.8f).ToString("0") + " " + ((p.y - 320) * 0.8f).ToString("0"));
		}
	}
}
