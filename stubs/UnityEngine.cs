// Stand-in for the Unity engine: only the members that src/ calls, keeping the state that a player
// would see or hear. No physics, rendering or sound output. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name;
		internal bool destroyed;

		static bool Dead (Object o) { return ReferenceEquals (o, null) || o.destroyed; }

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator == (Object a, Object b) { return Dead (a) ? Dead (b) : !Dead (b) && ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !Dead (o); }

		/// <summary>
		/// The rotation argument is ignored here, while Unity gives the clone that rotation.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			List<Component> made = new List<Component> ();
			GameObject copy = Clone (source, null, made);
			copy.transform.position = position;
			foreach (Component c in made) {
				(c as MonoBehaviour)?.Send ("Awake");
			}
			return original is Component part ? copy.components [source.components.IndexOf (part)] : copy;
		}

		static GameObject Clone (GameObject source, Transform parent, List<Component> made) {
			GameObject copy = new GameObject (source.name) { tag = source.tag, active = source.active };
			copy.transform.SetParent (parent);
			copy.transform.position = source.transform.position;
			foreach (Component c in source.components.Skip (1)) {
				made.Add (c.CloneTo (copy));
			}
			foreach (Transform child in source.transform) {
				Clone (child.gameObject, copy.transform, made);
			}
			return copy;
		}

		/// <summary>
		/// With no delay this destroys at once, while Unity delays the destruction until after the
		/// current Update loop.
		/// </summary>
		public static void Destroy (Object obj, float t = 0f) {
			if (t > 0f) {
				Engine.destroys.Add ((obj, Time.time + t));
			} else {
				DestroyImmediate (obj);
			}
		}

		public static void DestroyImmediate (Object obj) {
			// Only GameObjects can be destroyed here, and a component throws on the cast, while
			// Unity destroys just that component.
			GameObject g = (GameObject)obj;
			if (g.destroyed) {
				return;
			}
			foreach (Transform child in g.transform.children.ToArray ()) {
				DestroyImmediate (child.gameObject);
			}
			g.destroyed = true;
			g.components.ForEach (c => c.destroyed = true);
			g.transform.parent?.children.Remove (g.transform);
			GameObject.live.Remove (g);
		}

		public static void DontDestroyOnLoad (Object target) { ((GameObject)target).kept = true; }

	}

	public sealed class GameObject : Object {

		internal static readonly List<GameObject> live = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true, kept;

		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			live.Add (this);
		}

		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// No OnEnable or OnDisable is sent, unlike Unity; a newly active script gets its Start
		/// only in the next Engine.Step.
		/// </summary>
		public void SetActive (bool value) { active = value; }

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		// Awake runs at once, as when the engine adds a component to an active object.
		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add (c);
			(c as MonoBehaviour)?.Send ("Awake");
			return c;
		}

		public static GameObject Find (string name) { return live.Find (g => g.name == name && g.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag (string tag) { return live.Find (g => g.tag == tag && g.activeInHierarchy); }

		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToArray ()) {
				b.Send (methodName, value);
			}
		}

	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		internal Component CloneTo (GameObject g) {
			Component c = (Component)MemberwiseClone ();
			c.gameObject = g;
			g.components.Add (c);
			if (c is MonoBehaviour b) {
				b.started = false;
			}
			return c;
		}

	}

	public class Behaviour : Component {

		public bool enabled = true;

	}

	public class MonoBehaviour : Behaviour {

		internal bool started;

		// Calls a message method of the script, private too, as the engine does.
		internal void Send (string method, object value = null) {
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (this, m.GetParameters ().Length == 0 ? null : new [] { value });
		}

		// Runs to the first yield; the rest is resumed by Engine.Step.
		public void StartCoroutine (IEnumerator routine) { Engine.Resume (this, routine); }

		public static void print (object message) { Debug.Log (message); }

	}

	public class Transform : Component, IEnumerable {

		internal Transform parent;
		internal readonly List<Transform> children = new List<Transform> ();
		Vector3 local;

		// World position; children keep their offset from the parent.
		public Vector3 position {
			get { return parent == null ? local : parent.position + local; }
			set { local = parent == null ? value : value - parent.position; }
		}

		public void Translate (Vector3 translation) { local = local + translation; }

		public Transform GetChild (int index) { return children [index]; }

		public void SetParent (Transform p) {
			Vector3 world = position;
			parent?.children.Remove (this);
			parent = p;
			p?.children.Add (this);
			position = world;
		}

		public IEnumerator GetEnumerator () { return children.ToList ().GetEnumerator (); }

	}

	public struct Vector2 {

		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static Vector2 up { get { return new Vector2 (0f, 1f); } }

		public static Vector2 operator * (float d, Vector2 a) { return new Vector2 (a.x * d, a.y * d); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y); }

	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 right { get { return new Vector3 (1f, 0f); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }

	}

	public struct Quaternion {

		public static Quaternion identity { get { return new Quaternion (); } }

	}

	public struct Color {

		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

	}

	public static class Mathf {

		public static float Clamp (float value, float min, float max) { return Math.Max (min, Math.Min (max, value)); }

		// Critically damped spring over one frame of Time.deltaTime.
		public static float SmoothDamp (float current, float target, ref float currentVelocity, float smoothTime) {
			float omega = 2f / Math.Max (0.0001f, smoothTime);
			float decay = (float)Math.Exp (-omega * Time.deltaTime);
			float change = current - target;
			float temp = (currentVelocity + omega * change) * Time.deltaTime;
			currentVelocity = (currentVelocity - omega * temp) * decay;
			return target + (change + temp) * decay;
		}

	}

	public static class Random {

		static readonly System.Random source = new System.Random ();

		public static int Range (int min, int max) { return source.Next (min, max); }

	}

	public static class Time {

		public static float deltaTime, timeScale = 1f;
		// Scaled time since the program started, and the frames stepped.
		public static float time;
		public static int frameCount;

	}

	public static class Screen {

		/// <summary>
		/// Fixed sizes, while Unity reports the real screen.
		/// </summary>
		public static int width = 1080, height = 1920;

	}

	public enum KeyCode { Escape }

	public static class Input {

		internal static KeyCode? pressed;

		public static bool GetKeyDown (KeyCode key) { return pressed == key; }
		public static bool GetKeyDown (string name) { return pressed?.ToString ().ToLowerInvariant () == name; }
		/// <summary>
		/// Gives the same answer as GetKeyDown, in the one frame after Engine.Press, while in Unity
		/// a key comes up in a later frame than it went down.
		/// </summary>
		public static bool GetKeyUp (KeyCode key) { return pressed == key; }

	}

	public class Camera : Behaviour {

		const float orthographicSize = 5f;

		public static Camera main { get { return GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> (); } }

		// Orthographic: the view is 2 * orthographicSize high, centred on the camera.
		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 offset = position - transform.position;
			float pixels = Screen.height / (2f * orthographicSize);
			return new Vector3 (Screen.width / 2f + offset.x * pixels, Screen.height / 2f + offset.y * pixels, offset.z);
		}

	}

	// Saved values; Save writes them to a file that the next run of the program reads back.
	public static class PlayerPrefs {

		static readonly string file = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");
		static readonly Dictionary<string, object> values = File.Exists (file)
			? File.ReadAllLines (file).Select (l => l.Split ('\t')).ToDictionary (p => p [0], p => p [1] == "i" ? (object)int.Parse (p [2]) : float.Parse (p [2], CultureInfo.InvariantCulture))
			: new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) { return values.TryGetValue (key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat (string key, float defaultValue = 0f) { return values.TryGetValue (key, out object v) && v is float f ? f : defaultValue; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static void SetFloat (string key, float value) { values [key] = value; }
		public static bool HasKey (string key) { return values.ContainsKey (key); }
		public static void DeleteAll () { values.Clear (); }

		public static void Save () {
			File.WriteAllLines (file, values.Select (kv => kv.Key + (kv.Value is int ? "\ti\t" : "\tf\t") + Convert.ToString (kv.Value, CultureInfo.InvariantCulture)));
		}

	}

	public static class Application {

		public static string loadedLevelName = "";
		public static bool quitAsked;

		// The new scene starts empty: every object not kept by DontDestroyOnLoad is destroyed.
		public static void LoadLevel (string name) {
			foreach (GameObject g in GameObject.live.Where (g => g.transform.parent == null && !g.kept).ToArray ()) {
				Object.DestroyImmediate (g);
			}
			loadedLevelName = name;
			Debug.Log ("Scene loaded: " + name);
		}

		/// <summary>
		/// The program keeps running after this, unlike a Unity player, which quits.
		/// </summary>
		public static void Quit () {
			quitAsked = true;
			PlayerPrefs.Save ();
		}

	}

	public static class Debug {

		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogError (object message) { Console.WriteLine ("Error: " + message); }

	}

	public sealed class WaitForSeconds {

		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }

	}

	public static class AudioListener {

		public static bool pause;
		public static float volume = 1f;

	}

	public class AudioClip : Object {

		public AudioClip (string name) { this.name = name; }

	}

	public class AudioSource : Behaviour {

		public float volume = 1f;
		public bool isPlaying;
		// The clips that PlayOneShot played, in order.
		public readonly List<AudioClip> played = new List<AudioClip> ();

		public void Play () { isPlaying = true; }
		/// <summary>
		/// The volumeScale argument is ignored; only the clip is recorded.
		/// </summary>
		public void PlayOneShot (AudioClip clip, float volumeScale) { played.Add (clip); }

	}

	public class Animator : Behaviour {

		// The state last played, and the integers set.
		public string state;
		readonly Dictionary<string, int> integers = new Dictionary<string, int> ();

		public void Play (string stateName) { state = stateName; }
		public void SetInteger (string name, int value) { integers [name] = value; }
		public int GetInteger (string name) { return integers.TryGetValue (name, out int v) ? v : 0; }

	}

	public class Rigidbody2D : Component {

		public Vector2 velocity;
		public float gravityScale = 1f;

	}

	public class Collider2D : Behaviour {
	}

	public class SpriteRenderer : Component {

		public Color color;

	}

	public class ParticleSystem : Component {

		public float startLifetime = 1f;

	}

}

namespace UnityEngine.UI {

	public class Image : Behaviour {

		public Color color;

	}

	public class Text : Behaviour {

		public string text = "";
		public Color color;

	}

	public class Slider : Behaviour {

		public float value;

	}

}
