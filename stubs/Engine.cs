// Stand-in for the Unity engine's own loop, which no src/ line calls: the host steps frames, presses
// keys and keeps prefabs out of the scene. Contacts are given with SendMessage ("OnTriggerEnter2D", collider).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Engine {

		internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)> ();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float wake)> routines = new List<(MonoBehaviour, IEnumerator, float)> ();
		// What a stand-in service answers in the next frame, as a real one answers later.
		internal static System.Action later;

		// One frame: Start once for each enabled script of an active object, then FixedUpdate and
		// Update, then the coroutines and delayed destroys that are due and the services' answers, then
		// the keys cleared.
		public static void Step (float seconds) {
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			MonoBehaviour[] scripts = GameObject.live.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToArray ();
			foreach (MonoBehaviour b in scripts.Where (b => !b.started)) {
				b.started = true;
				b.Send ("Start");
			}
			foreach (MonoBehaviour b in scripts.Where (b => b)) {
				b.Send ("FixedUpdate");
				b.Send ("Update");
			}
			foreach (var r in routines.ToArray ()) {
				if (!r.owner) {
					routines.Remove (r);
				} else if (r.wake <= Time.time) {
					routines.Remove (r);
					Resume (r.owner, r.routine);
				}
			}
			foreach (var d in destroys.Where (d => d.due <= Time.time).ToArray ()) {
				destroys.Remove (d);
				Object.DestroyImmediate (d.obj);
			}
			System.Action answers = later;
			later = null;
			answers?.Invoke ();
			Input.pressed = null;
		}

		// The key is down, and up again, in the next frame.
		public static void Press (KeyCode key) { Input.pressed = key; }

		// Takes the object and its children out of the scene, to be cloned by Instantiate.
		public static GameObject Prefab (GameObject g) {
			GameObject.live.Remove (g);
			foreach (Transform child in g.transform) {
				Prefab (child.gameObject);
			}
			return g;
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext ()) {
				routines.Add ((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
			}
		}

	}

}
