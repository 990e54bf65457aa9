// Stand-in for the Unity 4 engine API (UnityEngine): touch, mouse and keyboard input fed by the host through Engine.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public static class Input
	{
		// Queued finger events: one is applied per frame. kind 'D' down at v, 'M' move by v, 'U' up.
		internal static readonly Queue<(char kind, Vector2 v)> touchQ = new Queue<(char, Vector2)>();
		internal static readonly List<string> keyQ = new List<string>();
		static readonly HashSet<string> releaseNext = new HashSet<string>(), down = new HashSet<string>(), held = new HashSet<string>(), up = new HashSet<string>();
		static bool touching, mDown, mHeld, mUp;
		static Touch touch;

		internal static void Clear()
		{
			touchQ.Clear(); keyQ.Clear(); releaseNext.Clear(); down.Clear(); held.Clear(); up.Clear();
			touching = mDown = mHeld = mUp = false;
			touch = default;
		}

		internal static void NextFrame()
		{
			mDown = mUp = false;
			if (touching && touch.phase == TouchPhase.Ended) touching = false;
			if (touching) touch = new Touch { position = touch.position, phase = TouchPhase.Stationary };
			if (touchQ.Count > 0)
			{
				var (kind, v) = touchQ.Dequeue();
				if (kind == 'D') { touching = mDown = mHeld = true; touch = new Touch { position = v, phase = TouchPhase.Began }; }
				else if (kind == 'M' && touching) touch = new Touch { position = touch.position + v, deltaPosition = v, phase = TouchPhase.Moved };
				else if (kind == 'U' && touching) { mHeld = false; mUp = true; touch = new Touch { position = touch.position, phase = TouchPhase.Ended }; }
			}
			down.Clear(); up.Clear();
			foreach (var n in releaseNext) if (held.Remove(n)) up.Add(n);
			releaseNext.Clear();
			foreach (var n in keyQ) { down.Add(n); held.Add(n); releaseNext.Add(n); }
			keyQ.Clear();
		}

		// On a desktop there are no touches; the finger still drives mouse button 0.
		public static int touchCount => touching && Engine.DeviceType != DeviceType.Desktop ? 1 : 0;
		public static Touch GetTouch(int index)
		{
			if (index >= touchCount) throw new System.ArgumentException("Index out of bounds.");
			return touch;
		}
		public static Vector3 mousePosition => touch.position;
		/// <summary>
		/// Only button 0 ever reads as pressed here, because the finger drives it; Unity reports
		/// the other mouse buttons too.
		/// </summary>
		public static bool GetMouseButton(int button) => button == 0 && mHeld;
		public static bool GetMouseButtonDown(int button) => button == 0 && mDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && mUp;
		public static bool GetKeyDown(string name) => down.Contains(name);
		public static bool GetKeyUp(string name) => up.Contains(name);
		/// <summary>
		/// Returns exactly -1, 0 or 1 as soon as the keys change, with no ramp; Unity's default
		/// Horizontal and Vertical axes glide toward those values over several frames.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			bool h = axisName == "Horizontal";
			if (!h && axisName != "Vertical") throw new System.ArgumentException("Input Axis " + axisName + " is not setup.");
			float v = 0;
			if (held.Contains(h ? "right" : "up") || held.Contains(h ? "d" : "w")) v += 1;
			if (held.Contains(h ? "left" : "down") || held.Contains(h ? "a" : "s")) v -= 1;
			return v;
		}
	}
}
