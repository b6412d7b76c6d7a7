// Stand-in for the Unity engine (UnityEngine, Unity 4 API): only what the game's scripts call, written
// from their calls. Nothing is rendered, played or simulated; the frame loop is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Unity copies the original together with all its components, but this stub makes a fresh
		/// object that holds only a Transform, with (Clone) appended to the name.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject (original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		/// <summary>
		/// With zero delay this stub removes the object at once, whereas Unity waits for the end of
		/// the frame.
		/// </summary>
		public static void Destroy (Object obj, float t = 0f) {
			if (t > 0f)
				Host.destroys.Add (new KeyValuePair<Object, float> (obj, Time.time + t));
			else if (obj is Component)
				((Component)obj).gameObject.components.Remove ((Component)obj);
			else
				Host.scene.Remove ((GameObject)obj);
		}

		public static Object FindObjectOfType (Type type) {
			return Host.scene.SelectMany (go => go.components).FirstOrDefault (type.IsInstanceOfType);
		}

		public static void DontDestroyOnLoad (Object target) {
			Host.kept.Add (target as GameObject ?? ((Component)target).gameObject);
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.scene.Add (this);
		}

		public static GameObject Find (string name) {
			return Host.scene.Find (go => go.name == name);
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			Host.Call (component, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public Component GetComponent (string type) {
			return components.Find (c => c.GetType ().Name == type);
		}

		/// <summary>
		/// A message that no component handles is silently ignored here, whereas Unity's default
		/// logs an error when there is no receiver.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray ())
				Host.Call (component, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (string type) {
			return gameObject.GetComponent (type);
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Host.Run (new Host.Routine { owner = this, steps = routine });
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public void Rotate (Vector3 eulerAngles) {
			rotation = rotation * Quaternion.Euler (eulerAngles);
		}
	}

	public class RectTransform : Transform {
		public Vector2 anchoredPosition;
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2 (0f, 0f); } }

		public static Vector2 operator - (Vector2 a, Vector2 b) {
			return new Vector2 (a.x - b.x, a.y - b.y);
		}

		public static Vector2 Lerp (Vector2 a, Vector2 b, float t) {
			t = Mathf.Clamp01 (t);
			return new Vector2 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one { get { return new Vector3 (1f, 1f, 1f); } }
		public static Vector3 left { get { return new Vector3 (-1f, 0f, 0f); } }
		public static Vector3 forward { get { return new Vector3 (0f, 0f, 1f); } }

		public static Vector3 operator - (Vector3 a) {
			return new Vector3 (-a.x, -a.y, -a.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Mathf.Clamp01 (t);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0f, 0f, 0f, 1f); } }

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		// Degrees, applied as the engine does: about z, then x, then y.
		public static Quaternion Euler (Vector3 euler) {
			return Axis (0f, 1f, 0f, euler.y) * Axis (1f, 0f, 0f, euler.x) * Axis (0f, 0f, 1f, euler.z);
		}

		static Quaternion Axis (float x, float y, float z, float degrees) {
			double half = degrees * Math.PI / 360.0;
			float sin = (float)Math.Sin (half);
			return new Quaternion (x * sin, y * sin, z * sin, (float)Math.Cos (half));
		}

		// Eases from a toward b along the shorter arc (a normalized lerp), b taken as it is given.
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			t = Mathf.Clamp01 (t);
			float s = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0f ? -t : t;
			Quaternion q = new Quaternion (a.x * (1f - t) + b.x * s, a.y * (1f - t) + b.y * s,
				a.z * (1f - t) + b.z * s, a.w * (1f - t) + b.w * s);
			float n = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black { get { return new Color (0f, 0f, 0f, 1f); } }
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c) {
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public static class Mathf {
		public static float Abs (float f) {
			return Math.Abs (f);
		}

		public static float Clamp01 (float value) {
			return Math.Clamp (value, 0f, 1f);
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		// max excluded; an empty range gives min.
		public static int Range (int min, int max) {
			return min < max ? random.Next (min, max) : min;
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen {
		public static int width = 1080, height = 1920;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		internal static Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key) {
			return values.GetValueOrDefault (key) is int value ? value : 0;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static string GetString (string key) {
			return values.GetValueOrDefault (key) as string ?? "";
		}

		public static void SetString (string key, string value) {
			values[key] = value;
		}

		public static void DeleteKey (string key) {
			values.Remove (key);
		}

		public static void Save () { }
	}

	// What the host sets for the next frame; mouseDown, mouseUp, touches and keys last one frame.
	public static class Input {
		public static Vector3 mousePosition;
		public static bool mouseDown, mouseUp;
		public static Touch[] touches = new Touch[0];
		public static HashSet<KeyCode> keys = new HashSet<KeyCode> ();

		public static int touchCount { get { return touches.Length; } }

		/// <summary>
		/// The button number is ignored, so every button reads the same single flag.
		/// </summary>
		public static bool GetMouseButtonDown (int button) {
			return mouseDown;
		}

		public static bool GetMouseButtonUp (int button) {
			return mouseUp;
		}

		public static bool GetKeyDown (KeyCode key) {
			return keys.Contains (key);
		}
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { R }

	public class Camera : Behaviour {
		public static Camera main = new Camera ();

		/// <summary>
		/// The whole 1080 by 1920 screen is used rather than a camera rect, so (540, 960) gives
		/// (0.5, 0.5).
		/// </summary>
		public Vector3 ScreenToViewportPoint (Vector3 position) {
			return new Vector3 (position.x / Screen.width, position.y / Screen.height, position.z);
		}
	}

	public class AudioClip : Object { }

	// Plays nothing: a source plays from Play until Stop.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		/// <summary>
		/// This stays true until Stop is called, because no clip ever ends here.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}

		/// <summary>
		/// This plays nothing, whereas Unity plays the clip on a temporary object at that point.
		/// </summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume) { }
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class Animator : Behaviour {
		Dictionary<string, int> integers = new Dictionary<string, int> ();

		public void SetInteger (string name, int value) {
			integers[name] = value;
		}

		public int GetInteger (string name) {
			return integers.GetValueOrDefault (name);
		}
	}

	public class Material : Object {
		public Color color;
	}

	public class MeshRenderer : Component {
		public Material material = new Material ();
	}

	public class Collider : Component { }

	public class Collision {
		public GameObject gameObject;
	}

	public static class Handheld {
		/// <summary>
		/// This does nothing, whereas Unity vibrates the device on handhelds that support it.
		/// </summary>
		public static void Vibrate () { }
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame { }

	public class Font : Object { }

	public class TextMesh : Component {
		public Font font;
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		// The host builds the level's objects; what is not kept is gone.
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Host.scene.RemoveAll (go => !Host.kept.Contains (go));
		}
	}

	// Draws nothing: drawing is the renderer's.
	public static class GUI {
		public static Color color;

		public static void DrawTexture (Rect position, Texture2D image) { }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Texture2D : Object {
		public static Texture2D whiteTexture = new Texture2D ();
	}
}
