// Stand-in for the SpriteFactory plug-in's Sprite: plays host-defined animations, sending OnSpriteFrameStart for their frame events.
using System.Collections.Generic;
using UnityEngine;

namespace SpriteFactory
{
	public class Sprite : MonoBehaviour
	{
		public class FrameEvent
		{
			public string eventString;
		}

		sealed class Anim
		{
			public float seconds;
			public bool loop;
			public (float at, string ev)[] events;
		}

		Dictionary<string, Anim> anims = new Dictionary<string, Anim>();
		Dictionary<string, float> speeds = new Dictionary<string, float>();
		string current;
		float clock;
		bool playing;
		int serial;

		// Host-facing: an animation of `seconds` at speed 1 (looping or stopping on its last frame) whose events fire
		// when its clock passes `at` (0 <= at < seconds; at == seconds fires at the end of a non-looping one).
		public void DefineAnimation(string name, float seconds, bool loop, params (float at, string ev)[] events)
		{
			var sorted = ((float at, string ev)[])events.Clone();
			System.Array.Sort(sorted, (a, b) => a.at.CompareTo(b.at));
			anims[name] = new Anim { seconds = seconds, loop = loop && seconds > 0, events = sorted };
		}

		// Host-facing: the plug-in's play-on-start setting (explosions and grenades play without a script call).
		public string playOnStart;
		void Start() { if (playOnStart != null && !playing) Play(playOnStart, true); }

		public void Play(string animationName, bool restart)
		{
			if (!anims.ContainsKey(animationName)) Engine.Say("Sprite " + name + ": no animation '" + animationName + "'");
			if (!restart && playing && current == animationName) return;
			current = animationName;
			clock = 0;
			playing = anims.ContainsKey(animationName);
			serial++;
		}

		public void Stop() { playing = false; serial++; }

		public void SetAnimationSpeed(string animationName, float speed) { speeds[animationName] = speed; }

		void Update()
		{
			if (!playing) return;
			var a = anims[current];
			float from = clock;
			clock += Time.deltaTime * (speeds.TryGetValue(current, out var s) ? s : 1);
			int mine = serial;
			while (true)
			{
				bool end = clock >= a.seconds;
				foreach (var e in a.events)
				{
					if (e.at < from || (end ? e.at > a.seconds || (a.loop && e.at == a.seconds) : e.at >= clock)) continue;
					Engine.Send(gameObject, "OnSpriteFrameStart", new FrameEvent { eventString = e.ev }, true, false);
					if (serial != mine || destroyed) return;
				}
				if (!end) return;
				if (!a.loop) { playing = false; clock = a.seconds; return; }
				clock -= a.seconds;
				from = 0;
			}
		}

		internal override void Cloned()
		{
			anims = new Dictionary<string, Anim>(anims);
			speeds = new Dictionary<string, float>(speeds);
		}
	}
}
