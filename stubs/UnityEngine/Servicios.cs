// Stand-in for the Unity 4 engine (UnityEngine.dll): time, screen, touch input, PlayerPrefs in
// memory, Application, Resources, the immediate-mode GUI (labels are recorded for the host),
// GUITexture, cameras, renderers, lights and audio (plays are recorded). Nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public class Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly List<Touch> toques = new List<Touch>();
		public static int touchCount { get { return toques.Count; } }
		public static Touch GetTouch(int index) { return toques[index]; }
		public static Vector3 acceleration { get; internal set; }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, string> valores = new Dictionary<string, string>();
		public static string GetString(string key, string defaultValue) { string v; return valores.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetString(string key, string value) { valores[key] = value; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		/// <summary>
		/// Here a key saved with SetString still reads as an int when its text parses, unlike
		/// Unity, which keeps ints apart and returns the default.
		/// </summary>
		public static int GetInt(string key, int defaultValue) { int v; return int.TryParse(GetString(key, null), out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { valores[key] = value.ToString(); }
		/// <summary>Host API, not Unity's: every saved key and value.</summary>
		public static IDictionary<string, string> Todas { get { return valores; } }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		/// <summary>Takes effect at the end of the frame, as in Unity.</summary>
		public static void LoadLevel(string name) { Motor.nivelPendiente = name; }
		public static void Quit() { Motor.SalirPedido = true; }
	}

	public static class Resources
	{
		public static Object Load(string path) { Object o; return Motor.recursos.TryGetValue(path, out o) ? o : null; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Material : Object { }
	public class AudioClip : Object { }

	public class GUIStyleState { public Color textColor; }

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object { public GUIStyle label = new GUIStyle(); }

	public class GUILayoutOption { }

	public static class GUI
	{
		static GUISkin piel;
		public static GUISkin skin { get { return piel ?? (piel = new GUISkin()); } set { piel = value; } }
		public static void Label(Rect position, string text) { Anotar(text); }
		public static void Label(Rect position, Texture image) { Anotar(image ? image.name : null); }
		internal static void Anotar(string texto) { if (!string.IsNullOrEmpty(texto)) Motor.Etiquetas.Add(texto); }
	}

	public static class GUILayout
	{
		public static void Label(string text, params GUILayoutOption[] options) { GUI.Anotar(text); }
		public static void Label(Texture image, params GUILayoutOption[] options) { GUI.Anotar(image ? image.name : null); }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
		public static void Space(float pixels) { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;
		public Rect pixelInset;

		/// <summary>Position and scale are fractions of the screen; pixelInset adds pixels.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			return new Rect(p.x * w - s.x * w / 2 + pixelInset.x, p.y * h - s.y * h / 2 + pixelInset.y, s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class Light : Behaviour { }

	public class Camera : Behaviour
	{
		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = (Camera)go.GetComponent(typeof(Camera));
					// Any camera that is not destroyed is taken here, even one whose enabled is
					// false, unlike Unity, which returns only enabled cameras.
					if (c) return c;
				}
				return null;
			}
		}

		/// <summary>One world unit a pixel from the screen's centre, straight ahead.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 desvio = new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0);
			return new Ray(transform.position + transform.rotation * desvio, transform.forward);
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, mute, playOnAwake = true;
		public float volume = 1, pitch = 1;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; Anotar(clip); }
		public void PlayOneShot(AudioClip clip) { Anotar(clip); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { Anotar(clip); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Anotar(clip); }
		static void Anotar(AudioClip c) { Motor.Sonidos.Add(c ? c.name : "(none)"); }
	}
}
