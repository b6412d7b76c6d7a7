// Stand-in for the Unity engine's own part, which has no public API: the scene, the frame loop,
// coroutines and messages. The example and the tests play the host through it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Host {
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float at;
			public int frame;
		}

		public static List<GameObject> scene = new List<GameObject> ();
		internal static HashSet<GameObject> kept = new HashSet<GameObject> ();
		internal static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>> ();
		static List<Routine> routines = new List<Routine> ();
		static int frameCount;

		// One frame: Start on new behaviours, Update, coroutines, OnGUI, delayed Destroys, then the
		// one-frame input is cleared.
		public static void Frame (float seconds) {
			Time.deltaTime = seconds;
			Time.time += seconds;
			frameCount++;
			foreach (MonoBehaviour b in Behaviours ().Where (b => !b.started)) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.started))
				Call (b, "Update");
			foreach (Routine r in routines.ToArray ()) {
				if (!Alive (r.owner))
					routines.Remove (r);
				else if (frameCount > r.frame && Time.time >= r.at) {
					routines.Remove (r);
					Run (r);
				}
			}
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.started))
				Call (b, "OnGUI");
			foreach (KeyValuePair<Object, float> d in destroys.ToArray ()) {
				if (Time.time >= d.Value) {
					destroys.Remove (d);
					Object.Destroy (d.Key);
				}
			}
			Input.mouseDown = Input.mouseUp = false;
			Input.touches = new Touch[0];
			Input.keys.Clear ();
		}

		// An empty scene, time 0, no input, empty PlayerPrefs.
		public static void Reset () {
			scene.Clear ();
			kept.Clear ();
			destroys.Clear ();
			routines.Clear ();
			Time.time = Time.deltaTime = 0f;
			frameCount = 0;
			Application.loadedLevelName = "";
			Input.mousePosition = new Vector3 ();
			Input.mouseDown = Input.mouseUp = false;
			Input.touches = new Touch[0];
			Input.keys.Clear ();
			PlayerPrefs.values.Clear ();
		}

		// Runs a coroutine to its next yield, and keeps it until what it yielded has passed.
		internal static void Run (Routine r) {
			if (!r.steps.MoveNext ())
				return;
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.at = Time.time + (wait != null ? wait.seconds : 0f);
			r.frame = frameCount;
			routines.Add (r);
		}

		// A message, private or public, with the value when the method takes one.
		internal static void Call (Component component, string message, object value = null) {
			MethodInfo method = component.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (component, BindingFlags.DoNotWrapExceptions, null,
					method.GetParameters ().Length == 0 ? null : new object[] { value }, null);
		}

		static bool Alive (Component component) {
			return scene.Contains (component.gameObject) && component.gameObject.components.Contains (component);
		}

		// The behaviours in the scene now, each passed over once it is destroyed.
		static IEnumerable<MonoBehaviour> Behaviours () {
			return scene.SelectMany (go => go.components.OfType<MonoBehaviour> ()).ToArray ().Where (Alive);
		}
	}
}
