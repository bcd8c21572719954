// The engine host's side of the UnityEngine stand-in (what the Unity player did around the scripts): scene
// builders registered by name, the frame loop, the player's mouse, keys and typing, and a printed screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Headless
{
	public static class Host
	{
		public const float FrameTime = Time.step;

		// A fresh engine: no objects, no scenes, time 0, no input; the prefs file is read again.
		public static void Reset() { Engine.Reset(); }
		public static void Scene(string name, Action build) { Engine.scenes[name] = build; }
		public static void Load(string name) { Engine.Build(name); }
		public static string Level { get { return Engine.level; } }
		public static bool Quitted { get { return Engine.quit; } }
		public static IReadOnlyList<string> SoundsPlayed { get { return AudioSource.played; } }

		// An object kept out of the scene, for Instantiate: not found, not updated, kept across level loads.
		public static GameObject Prefab(string name)
		{
			var go = new GameObject(name);
			Engine.MakePrefab(go);
			return go;
		}

		public static void Frames(int count) { for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame(); }
		public static void Run(float seconds) { Frames((int)Math.Round(seconds / FrameTime)); }

		public static void Press(string button) { Hold(button, 0); }
		public static void Hold(string button, float seconds)
		{
			Input.down.Add(button);
			Input.held.Add(button);
			Frames(Math.Max(1, (int)Math.Round(seconds / FrameTime)));
			Input.held.Remove(button);
			Input.up.Add(button);
			Frames(1);
		}
		public static void Axis(string name, float value, float seconds)
		{
			Input.axes[name] = value;
			Run(seconds);
			Input.axes.Remove(name);
		}
		public static void Type(string text)
		{
			Input.inputString = text;
			Frames(1);
		}

		static GameObject Under(string name)
		{
			var go = GameObject.Find(name) ?? throw new ArgumentException("nothing named " + name + " on the screen");
			if (Engine.hovered != go)
			{
				if (Engine.hovered != null && !Engine.hovered.destroyed) Engine.Send(Engine.hovered, "OnMouseExit", null, false);
				Engine.hovered = go;
				Engine.Send(go, "OnMouseEnter", null, false);
			}
			Engine.mouseTarget = go;
			return go;
		}
		public static void Hover(string name) { Under(name); Frames(1); }
		public static void Click(string name)
		{
			var go = Under(name);
			Engine.mouseEvents.Add("OnMouseDown");
			Frames(1);
			if (go.destroyed) return;
			Engine.mouseEvents.Add("OnMouseUp");
			Frames(1);
		}

		static string F(float v) { return Math.Round(v).ToString(CultureInfo.InvariantCulture); }

		// The screen: scene and time, the GUI's texts and pictures, the level's objects, what plays and what was said.
		public static string Screen()
		{
			var s = new StringBuilder();
			s.Append("== ").Append(Engine.level).Append("  t=").Append(Time.time.ToString("0.00", CultureInfo.InvariantCulture)).Append('\n');
			var live = Engine.Live();
			foreach (var go in live)
			{
				var text = go.guiText;
				if (text != null && text.enabled && text.text != "") s.Append("  text  ").Append(go.name).Append(": ").Append(text.text.Replace("\n", " / ")).Append('\n');
				var tex = go.guiTexture;
				if (tex != null && tex.enabled && tex.texture != null && tex.color.a > 0)
					s.Append("  image ").Append(go.name).Append(": ").Append(tex.texture.name == "" ? "(blank)" : tex.texture.name).Append(tex.texture.hasFrame ? " #" + tex.texture.frame : "").Append('\n');
			}
			foreach (var go in live.Where(g => g.transform.parent == null && Solid(g)).OrderBy(g => g.name, StringComparer.Ordinal))
			{
				var p = go.transform.position;
				s.Append("  object ").Append(go.name).Append(" (").Append(F(p.x)).Append(", ").Append(F(p.y)).Append(", ").Append(F(p.z)).Append(")\n");
			}
			foreach (var go in live) foreach (var a in go.components.OfType<AudioSource>()) if (a.isPlaying) s.Append("  sound ").Append(a.clip == null ? go.name : a.clip.name).Append('\n');
			foreach (var m in Engine.messages) s.Append("  said  ").Append(m).Append('\n');
			Engine.messages.Clear();
			return s.ToString();
		}

		static bool Solid(GameObject go)
		{
			return go.components.Any(c => c is Renderer || c is Collider) || go.transform.children.Any(c => Solid(c.gameObject));
		}
	}
}
