// A plain stand-in of the Unity engine: the engine is a host and is not rebuilt here. It holds just the members
// that the scripts in src/ call: objects and activation, frames and coroutines on a simulated clock of 1/60 s,
// input, screen and prefs. Player, at the bottom, is the stand-in's player: the host side that runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name { get; set; }

		public static implicit operator bool (Object o) => o != null && !o.destroyed;

		public static Object FindObjectOfType (Type type)
		{
			return Player.objects.Where (go => go.activeSelf).SelectMany (go => go.components).FirstOrDefault (type.IsInstanceOfType);
		}

		public static void DestroyImmediate (Object obj)
		{
			// Only a GameObject can be passed, since a component fails this cast, unlike Unity,
			// whose DestroyImmediate also removes a single component.
			var go = (GameObject)obj;
			go.SetActive (false);
			go.destroyed = true;
			Player.objects.Remove (go);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public GameObject gameObject => this;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Player.objects.Add (this);
		}

		public void SetActive (bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			if (!value)
				Player.routines.RemoveAll (r => r.owner.gameObject == this);
			foreach (var mb in components.OfType<MonoBehaviour> ().ToArray ())
				mb.Send (value ? "OnEnable" : "OnDisable");
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();
		public T[] GetComponents<T> () where T : Component => components.OfType<T> ().ToArray ();

		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add (c);
			// Awake is never sent, unlike Unity, which calls Awake before OnEnable on a component
			// added to an active object.
			if (activeSelf && c is MonoBehaviour mb)
				mb.Send ("OnEnable");
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
		internal virtual void Tick () { }
	}

	public class Transform : Component
	{
		Transform _parent;
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition, localEulerAngles, localScale = new Vector3 (1, 1, 1);

		public Transform parent {
			get => _parent;
			set {
				_parent?.children.Remove (this);
				_parent = value;
				_parent?.children.Add (this);
			}
		}

		public Transform Find (string name) => children.FirstOrDefault (c => c.gameObject.name == name);
		public Transform GetChild (int index) => children [index];
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal void Send (string message)
		{
			GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Player.Step (new Player.Routine { owner = this, body = routine });
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Renderer : Component { }

	public enum CameraClearFlags { Skybox = 1, Depth = 3 }

	public class Camera : Component
	{
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float> ();
		public float GetFloat (string name) => floats.TryGetValue (name, out var value) ? value : 0f;
		public void SetFloat (string name, float value) { floats [name] = value; }
	}

	public class Texture2D : Object
	{
		internal byte[] bytes = new byte[0];
		public Texture2D (int width, int height) { }
		/// <summary>
		/// The data is kept as given and true is returned for any bytes, unlike Unity, which
		/// decodes a PNG or JPG and returns false when it cannot.
		/// </summary>
		public bool LoadImage (byte[] data) { bytes = data; return true; }
	}

	public class AnimationState
	{
		public float time, speed = 1f;
	}

	public class Animation : Component
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true once set, unlike Unity, where it turns false when the clip ends.
		/// </summary>
		public void Play () { isPlaying = true; }

		/// <summary>
		/// An unknown name makes a new state here, unlike Unity, which gives null.
		/// </summary>
		public AnimationState this [string name] {
			get {
				if (!states.ContainsKey (name))
					states [name] = new AnimationState ();
				return states [name];
			}
		}

		internal override void Tick ()
		{
			if (isPlaying)
				foreach (var state in states.Values)
					state.time += Time.deltaTime * state.speed;
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude => (float)Math.Sqrt (x * x + y * y + z * z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public static class Mathf
	{
		public static float Sign (float f) => f >= 0f ? 1f : -1f;
	}

	public static class Time
	{
		/// <summary>
		/// Each frame is exactly 1/60 s here, unlike Unity, which measures the last frame.
		/// </summary>
		public static float deltaTime => 1f / 60f;
	}

	public static class Debug
	{
		internal static HashSet<string> lastFrame = new HashSet<string> (), thisFrame = new HashSet<string> ();

		/// <summary>
		/// A text that was also logged in the previous frame is not printed again, unlike Unity,
		/// which logs each call.
		/// </summary>
		public static void Log (object message)
		{
			var text = message.ToString ();
			if (!lastFrame.Contains (text))
				Console.WriteLine (text);
			thisFrame.Add (text);
		}
	}

	public enum KeyCode { Escape = 27 }
	public enum TouchPhase { Began, Ended = 3 }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		internal static Touch[] next = new Touch[0], now = new Touch[0];
		internal static KeyCode? nextKey, key;
		public static Touch[] touches => now;
		public static int touchCount => now.Length;
		public static bool GetKeyDown (KeyCode code) => key == code;
	}

	public enum ScreenOrientation { Portrait = 1, LandscapeLeft = 3, Landscape = 3, AutoRotation = 5 }

	public struct Resolution
	{
		public int width, height;
		public override string ToString () => width + " x " + height;
	}

	public static class Screen
	{
		internal static ScreenOrientation display, mode;

		public static ScreenOrientation orientation {
			get => display;
			set {
				mode = value;
				if (value != ScreenOrientation.AutoRotation)
					display = value;
			}
		}

		public static Resolution currentResolution => display == ScreenOrientation.Portrait
			? new Resolution { width = 1080, height = 1920 } : new Resolution { width = 1920, height = 1080 };
	}

	public static class Application
	{
		public static void Quit () { Player.quit = true; }
		public static void LoadLevel (string name) { Player.level = name; }

		public static void OpenURL (string url)
		{
			Player.url = url;
			Console.WriteLine ("OpenURL " + url);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> prefs = new Dictionary<string, string> ();
		public static void SetString (string key, string value) { prefs [key] = value; }
		public static string GetString (string key) => prefs.TryGetValue (key, out var value) ? value : "";
		public static bool HasKey (string key) => prefs.ContainsKey (key);
		public static void DeleteKey (string key) { prefs.Remove (key); }
		public static void DeleteAll () { prefs.Clear (); }
	}

	/// <summary>The stand-in's player: the host's side, which loads levels, runs frames and delivers input.</summary>
	public static class Player
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double wake;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static int frame;
		internal static string level;
		public static bool quit;
		public static string url;

		static double time => frame / 60.0;

		public static void AddLevel (string name, Action builder) { builders [name] = builder; }
		public static void Touch (params Touch[] touches) { Input.next = touches; }
		public static void Key (KeyCode key) { Input.nextKey = key; }

		public static void TurnDevice (ScreenOrientation orientation)
		{
			if (Screen.mode == ScreenOrientation.AutoRotation)
				Screen.display = orientation;
		}

		/// <summary>Ends the scene and clears the input, the screen and the flags, as a new start of the player.</summary>
		public static void Reset ()
		{
			EndScene ();
			level = url = null;
			quit = false;
			Screen.display = Screen.mode = ScreenOrientation.Portrait;
			Input.next = new Touch[0];
			Input.nextKey = null;
		}

		// Destroying the scene's objects also ends their coroutines.
		static void EndScene ()
		{
			foreach (var go in objects.ToArray ())
				Object.DestroyImmediate (go);
		}

		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds * 60); i++)
				Frame ();
		}

		public static void Frame ()
		{
			if (quit)
				return;
			if (level != null) {
				EndScene ();
				var builder = builders [level];
				level = null;
				builder ();
			}
			frame++;
			Input.now = Input.next;
			Input.key = Input.nextKey;
			Input.next = new Touch[0];
			Input.nextKey = null;
			// Only an object's own activeSelf is checked, so a child of an inactive parent still
			// runs, unlike Unity, which needs the whole hierarchy active.
			var behaviours = objects.Where (go => go.activeSelf).SelectMany (go => go.components).ToArray ();
			foreach (var mb in behaviours.OfType<MonoBehaviour> ())
				if (!mb.started && mb.gameObject.activeSelf) {
					mb.started = true;
					mb.Send ("Start");
				}
			foreach (var c in behaviours)
				if (c.gameObject.activeSelf) {
					if (c is MonoBehaviour mb) {
						if (mb.started)
							mb.Send ("Update");
					} else
						c.Tick ();
				}
			foreach (var r in routines.ToArray ())
				if (routines.Contains (r) && frame >= r.frame && time >= r.wake - 1e-6) {
					routines.Remove (r);
					Step (r);
				}
			Debug.lastFrame = Debug.thisFrame;
			Debug.thisFrame = new HashSet<string> ();
		}

		internal static void Step (Routine r)
		{
			if (!r.body.MoveNext () || !r.owner.gameObject.activeSelf)
				return;
			r.frame = frame + 1;
			r.wake = time + ((r.body.Current as WaitForSeconds)?.seconds ?? 0f);
			routines.Add (r);
		}
	}
}
