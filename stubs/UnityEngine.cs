// Stand-in for the Unity 4 engine, not the engine itself: only the types and members that src/Menu.cs
// and the other stand-ins call, plus Engine, the frame loop that example/ runs. Nothing is drawn or
// heard, time is simulated, PlayerPrefs live in memory, and rays hit nothing (there are no colliders).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public override string ToString () { return string.Format ("({0}, {1}, {2})", x, y, z); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public struct Ray { }

	public struct RaycastHit { }

	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hit) { hit = new RaycastHit (); return false; }
	}

	public class Object
	{
		public virtual string name { get; set; }

		// Only the blank board prefab is ever instantiated here, so the copy is a new blank object.
		public static Object Instantiate (Object original)
		{
			return new GameObject (original.name + "(Clone)");
		}

		public static void Destroy (Object obj, float t = 0)
		{
			if (obj != null)
				Engine.After (t, obj.Remove);
		}

		public static T[] FindObjectsOfType<T> () where T : Component
		{
			return Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<T> ()).ToArray ();
		}

		internal virtual void Remove () { }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		bool activeSelf = true;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) : this (name, true) { }

		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			AddComponent<Transform> ();
			if (inScene)
				Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		internal bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public void SetActive (bool value) { activeSelf = value; }

		public static GameObject Find (string name) { return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy); }

		public static GameObject FindWithTag (string tag) { return Engine.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy); }

		internal override void Remove ()
		{
			Engine.objects.Remove (this);
			foreach (var child in transform.children.ToList ())
				child.gameObject.Remove ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }

		// Inactive objects are left out, as in the engine.
		public T[] GetComponentsInChildren<T> () where T : Component
		{
			if (!gameObject.activeInHierarchy)
				return new T[0];
			return gameObject.components.OfType<T> ().Concat (transform.children.SelectMany (c => c.GetComponentsInChildren<T> ())).ToArray ();
		}

		internal override void Remove () { gameObject.components.Remove (this); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;

		// Centred on the position: the position and the scale are fractions of the screen, the inset is in pixels.
		public Rect GetScreenRect ()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			return new Rect (p.x * w - s.x * w / 2 + pixelInset.x, p.y * h - s.y * h / 2 + pixelInset.y, s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}
	}

	public class GUIText : Component
	{
		public string text = "";
		public int fontSize;
	}

	public class Camera : Component
	{
		public Ray ScreenPointToRay (Vector3 position) { return new Ray (); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }

		// A one-shot sound: nothing to hear here.
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { }
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message) { Debug.Log (message); }

		public void Invoke (string methodName, float time)
		{
			Engine.After (time, () => Call (methodName));
		}

		internal void Call (string methodName)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (this, null);
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		internal static bool tapped;
		public static bool GetMouseButtonDown (int button) { return button == 0 && tapped; }
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static void SetResolution (int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class Time
	{
		public const float deltaTime = 0.02f;
		internal static int frameCount;
		public static float time { get { return frameCount * deltaTime; } }
	}

	// Finds the files in src/Resources, built into the library, by name: a .prefab gives a
	// GameObject kept out of the scene, a .wav an AudioClip, and a name that is not there null.
	public static class Resources
	{
		public static Object Load (string path)
		{
			string file = typeof (Resources).Assembly.GetManifestResourceNames ().FirstOrDefault (n => n.StartsWith ("Resources/" + path + "."));
			if (file == null)
				return null;
			if (file.EndsWith (".prefab"))
				return new GameObject (path, false);
			return new AudioClip { name = path };
		}
	}

	public static class Application
	{
		public static int loadedLevel { get { return 0; } }
		public static void OpenURL (string url) { Console.WriteLine ("Application.OpenURL: " + url); }
		public static void LoadLevel (int index) { Engine.reload = true; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { int value; return ints.TryGetValue (key, out value) ? value : 0; }
		public static void SetInt (string key, int value) { ints [key] = value; }
	}

	/// <summary>
	/// Not part of Unity: the player loop. A frame runs Start on the behaviours that have not
	/// started, Update on all, then the Invoke and Destroy calls that are due; a level loaded
	/// during the frame replaces the whole scene at its end, and statics keep their values.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>> ();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static Action buildLevel;
		internal static bool reload;

		// The first load: builds the scene and runs its first frame.
		public static void LoadLevel (Action build)
		{
			buildLevel = build;
			Load ();
			Frame ();
		}

		static void Load ()
		{
			objects.Clear ();
			timers.Clear ();
			started.Clear ();
			buildLevel ();
		}

		internal static void After (float seconds, Action action)
		{
			timers.Add (new KeyValuePair<float, Action> (Time.time + seconds, action));
		}

		public static void Frame ()
		{
			var behaviours = objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var behaviour in behaviours)
				if (started.Add (behaviour))
					behaviour.Call ("Start");
			foreach (var behaviour in behaviours)
				behaviour.Call ("Update");
			KeyValuePair<float, Action> due;
			while ((due = timers.Where (t => t.Key <= Time.time + 0.001f).OrderBy (t => t.Key).FirstOrDefault ()).Value != null) {
				timers.Remove (due);
				due.Value ();
			}
			Input.tapped = false;
			Time.frameCount++;
			if (reload) {
				reload = false;
				Load ();
			}
		}

		public static void Tap (Vector2 position)
		{
			Input.mousePosition = new Vector3 (position.x, position.y, 0);
			Input.tapped = true;
			Frame ();
		}

		public static void Wait (float seconds)
		{
			for (int frames = (int)Math.Round (seconds / Time.deltaTime); frames > 0; frames--)
				Frame ();
		}
	}
}
