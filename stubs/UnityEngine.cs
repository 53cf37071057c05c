// Stand-in for the Unity 5 engine (UnityEngine), not Unity itself: only the members that src/ calls,
// plus the host part marked below, through which the example and the tests play the engine's part.
// The scene is flat (no parents), nothing is drawn and there is no physics: the host sends the
// collisions and triggers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Only a GameObject can be copied here; Unity's Instantiate accepts any Object.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return ((GameObject)original).Clone (position, rotation);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && Engine.objects.Contains (this); } }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			components.Add (component.Attach (this));
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Deactivating stops the object's coroutines, as in Unity, but calls no OnDisable, which
		/// Unity does call.
		/// </summary>
		public void SetActive (bool value) {
			if (value == activeSelf) return;
			activeSelf = value;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ()) {
				if (value) script.Enable ();
				else Engine.timers.RemoveAll (t => t.owner == script && t.routine != null);
			}
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
		}

		/// <summary>
		/// Returns null for any tag that no active object has, where Unity throws if the tag is not
		/// defined.
		/// </summary>
		public static GameObject FindWithTag (string tag) {
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindWithTag (tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.Where (o => o.activeSelf && o.tag == tag).ToArray ();
		}

		/// <summary>Host part: the physics' call of OnTriggerEnter or OnCollisionEnter on each script.</summary>
		public void SendMessage (string methodName, object value) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ())
				Engine.Call (script, methodName, value);
		}

		internal GameObject Clone (Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject (name + "(Clone)") { tag = tag, activeSelf = activeSelf };
			clone.components = components.Select (c => ((Component)c.MemberwiseCopy ()).Attach (clone)).ToList ();
			clone.transform = clone.GetComponent<Transform> ();
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal object MemberwiseCopy () {
			return MemberwiseClone ();
		}

		// A script attached to an object wakes at the start of the next frame, or when its object is
		// first activated.
		internal Component Attach (GameObject owner) {
			gameObject = owner;
			MonoBehaviour script = this as MonoBehaviour;
			if (script != null) {
				script.awake = script.started = false;
				Engine.waking.Add (script);
			}
			return this;
		}
	}

	/// <summary>Every transform is a root: the stand-in's scene has no parents.</summary>
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Transform root { get { return this; } }
	}

	public class MonoBehaviour : Component {
		internal bool awake, started;

		public static void print (object message) {
			Console.WriteLine (message);
		}

		public void Invoke (string methodName, float time) {
			Engine.timers.Add (new Engine.Timer { owner = this, due = Time.time + time, method = methodName });
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.Step (this, routine);
		}

		internal void Enable () {
			if (!awake) {
				awake = true;
				Engine.Call (this, "Awake");
			}
			Engine.Call (this, "OnEnable");
		}
	}

	/// <summary>Host part: the engine's frame loop.</summary>
	public static class Engine {
		internal class Timer {
			public MonoBehaviour owner;
			public float due;
			public string method;
			public IEnumerator routine;
		}

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<MonoBehaviour> waking = new List<MonoBehaviour> ();
		internal static List<Timer> timers = new List<Timer> ();

		/// <summary>Runs frames of 1/60 s for the given unscaled seconds.</summary>
		public static void Run (float seconds) {
			int frames = (int)Math.Round (seconds * 60);
			for (int frame = 0; frame < frames; frame++) {
				Time.time += Time.timeScale / 60f;
				Input.NextFrame ();
				List<MonoBehaviour> woken = waking.ToList ();
				waking.Clear ();
				foreach (MonoBehaviour script in woken)
					if (!script.awake && script.gameObject.activeInHierarchy) script.Enable ();
				List<MonoBehaviour> scripts = objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (s => s.awake).ToList ();
				foreach (MonoBehaviour script in scripts)
					if (!script.started && script.gameObject.activeInHierarchy) {
						script.started = true;
						Call (script, "Start");
					}
				foreach (MonoBehaviour script in scripts)
					if (script.started && script.gameObject.activeInHierarchy) Call (script, "Update");
				// The margin absorbs the float sum of frame times, so a wait of 3/60 s takes 3 frames.
				foreach (Timer timer in timers.Where (t => t.due <= Time.time + 0.0001f).ToList ())
					if (timers.Remove (timer)) {
						if (timer.method != null) Call (timer.owner, timer.method);
						else Step (timer.owner, timer.routine);
					}
			}
		}

		internal static void Call (MonoBehaviour script, string method, params object[] args) {
			MethodInfo info = script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null) info.Invoke (script, args);
		}

		internal static void Step (MonoBehaviour owner, IEnumerator routine) {
			if (!routine.MoveNext ()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			timers.Add (new Timer { owner = owner, due = Time.time + (wait == null ? 0 : wait.seconds), routine = routine });
		}

		internal static void Clear () {
			objects.Clear ();
			waking.Clear ();
			timers.Clear ();
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float time { get; internal set; }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Application {
		static readonly string[] scenes = File.ReadAllLines (Path.Combine (AppContext.BaseDirectory, "ProjectSettings", "EditorBuildSettings.asset"))
			.Select (l => l.Trim ()).Where (l => l.StartsWith ("path:"))
			.Select (l => Path.GetFileNameWithoutExtension (l.Substring (5).Trim ())).ToArray ();

		public static string loadedLevelName { get; private set; } = "";
		public static int loadedLevel { get; private set; }
		public static string bundleIdentifier = "com.Company.ProductName";

		/// <summary>
		/// Clears every object at once and builds none of the scene's contents, which the host
		/// builds after this call; Unity loads the scene's own objects.
		/// </summary>
		public static void LoadLevel (string name) {
			int index = Array.IndexOf (scenes, name);
			if (index < 0) throw new ArgumentException ("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			Engine.Clear ();
			loadedLevelName = name;
			loadedLevel = index;
		}

		public static void Quit () {
			Console.WriteLine ("Application.Quit");
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("Application.OpenURL " + url);
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live in memory only, unlike Unity, which saves them between runs.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key) {
			return prefs.GetValueOrDefault (key) as int? ?? 0;
		}

		public static void SetInt (string key, int value) {
			prefs [key] = value;
		}

		public static string GetString (string key) {
			return prefs.GetValueOrDefault (key) as string ?? "";
		}

		public static void SetString (string key, string value) {
			prefs [key] = value;
		}

		public static void DeleteAll () {
			prefs.Clear ();
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		static HashSet<KeyCode> pressed = new HashSet<KeyCode> (), down = new HashSet<KeyCode> ();

		public static bool GetKeyDown (KeyCode key) {
			return down.Contains (key);
		}

		/// <summary>Host part: the key is down during the next frame.</summary>
		public static void Press (KeyCode key) {
			pressed.Add (key);
		}

		internal static void NextFrame () {
			down = pressed;
			pressed = new HashSet<KeyCode> ();
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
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
	}

	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}

	public class Collider : Component {
	}

	public class Collision {
		public GameObject gameObject { get; private set; }

		/// <summary>Host part: a collision with the other object.</summary>
		public Collision (GameObject other) {
			gameObject = other;
		}
	}

	public class Animation : Component {
		string playing;

		/// <summary>
		/// Play succeeds for any name here; Unity returns false when the animation can't be played.
		/// </summary>
		public bool Play (string animation) {
			playing = animation;
			return true;
		}

		public bool IsPlaying (string animation) {
			return playing == animation;
		}
	}

	public class NavMeshAgent : Component {
		public Vector3 destination;
	}
}
