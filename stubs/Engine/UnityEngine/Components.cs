// Stand-in for Unity's art, GUI, camera and audio components, written from the game's callers. Nothing is drawn
// or heard: each keeps its state, which the host prints (GUI texts and textures, playing sounds).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Font : Object { }

	public class Texture : Object
	{
		internal bool hasFrame;
		int frameNumber;
		public int width = 1, height = 1;
		// the frame of an animated (strip) texture, as the game's HUD digits and icons use it
		public int frame { get { return frameNumber; } set { frameNumber = value; hasFrame = true; } }
	}

	public class Texture2D : Texture
	{
		Color[] pixels;
		public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
		public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
		public Color GetPixel(int x, int y) { return pixels[y * width + x]; }
		public void Apply() { }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { }
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial = new Material();
		Material instance;
		public Material material
		{
			get { if (instance == null) sharedMaterial = instance = new Material(sharedMaterial); return instance; }
			set { sharedMaterial = instance = value; }
		}
		public Material[] materials { get { return new[] { material }; } }
		internal override Component CloneFor(GameObject owner)
		{
			var r = (Renderer)base.CloneFor(owner);
			r.instance = null;
			return r;
		}
	}

	public class MeshRenderer : Renderer { }

	public class GUIElement : Behaviour { }

	public class GUIText : GUIElement
	{
		public string text = "";
		public Font font;
		public Material material = new Material();
		internal override Component CloneFor(GameObject owner)
		{
			var g = (GUIText)base.CloneFor(owner);
			g.material = new Material(material);
			return g;
		}
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class Camera : Behaviour
	{
		public float depth;
		public Rect rect = new Rect(0, 0, 1, 1);
		public float fieldOfView = 60;
		public float aspect = 4f / 3f;
		public static Camera main { get { return (Camera)Engine.Live().Find(g => g.tag == "MainCamera" && g.camera != null)?.camera; } }

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = transform.InverseTransformPoint(position);
			float half = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			if (p.z == 0) return new Vector3(0.5f, 0.5f, 0);
			return new Vector3(0.5f + p.x / (p.z * half * aspect) / 2, 0.5f + p.y / (p.z * half) / 2, p.z);
		}
	}

	public class AudioClip : Object
	{
		public float length = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool ignoreListenerVolume;
		internal float playedAt = -1;
		internal static readonly List<string> played = new List<string>();

		public bool isPlaying { get { return playedAt >= 0 && (loop || clip == null || Time.time < playedAt + clip.length); } }
		public void Play()
		{
			playedAt = Time.time;
			played.Add(clip == null ? name : clip.name);
		}
		public void Stop() { playedAt = -1; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class RenderSettings
	{
		public static bool fog;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}
}
