// Stand-in for the Unity engine, the host these scripts run in and that can't be had here: only the
// members the scripts call, a frame loop (Host.Frame) and a renderer that prints what a player sees.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Only the name, tag and position are copied here, and the clone gets no components.
		/// Unity's Instantiate copies every component.
		/// </summary>
		public static Object Instantiate (Object original) {
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = ((GameObject)original).tag;
			copy.transform.position = ((GameObject)original).transform.position;
			Host.born.Add(copy);
			return copy;
		}
		/// <summary>
		/// The object leaves the scene at once in this stub. Unity destroys it only after the
		/// current frame's updates.
		/// </summary>
		public static void Destroy (Object obj) {
			if (Host.objects.Remove((GameObject)obj)) Host.Show(obj.name + " destroyed");
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		bool shown = true;
		List<Component> components = new List<Component>();
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}
		public bool active { get => shown; set => SetActive(value); }
		public void SetActive (bool value) {
			if (value != shown) Host.Show(name + (value ? " shown" : " hidden"));
			shown = value;
		}
		public GameObject gameObject => this;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public AudioSource audio => GetComponent<AudioSource>();
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
		internal IEnumerable<T> All<T> () => components.OfType<T>();
		public static GameObject Find (string name) => Host.objects.FirstOrDefault(o => o.active && o.name == name);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.audio;
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		public void Translate (float x, float y, float z) {
			position += new Vector3(x, y, z);
			Host.Show(gameObject.name + " moved to " + position);
		}
		public void Rotate (float x, float y, float z) { eulerAngles += new Vector3(x, y, z); }
	}

	public class Rigidbody : Component {
		public bool useGravity;
		public float drag;
		public Vector3 velocity;
		// Mass 1, the force acting over one frame.
		public void AddForce (Vector3 force) { velocity += force * Time.deltaTime; }
	}

	public class Collider : Component {
		public float radius = 0.5f;
	}

	public class AudioSource : Component {
		public void Play () { Host.Show(gameObject.name + " plays its sound"); }
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public static void print (object message) { Host.Show(message.ToString()); }
		public Coroutine StartCoroutine (IEnumerator routine) {
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			Host.coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}
		// Unity finds its messages by name, private ones too.
		internal object Call (string message, params object[] args) =>
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		object wait;
		float waited;
		int frame;
		internal void Step () {
			frame = Host.frameCount;
			waited = 0;
			if (routine.MoveNext()) wait = routine.Current; else done = true;
		}
		// Goes on once a frame at most, from the next one, once what it yielded is over.
		internal void Resume () {
			if (done || frame == Host.frameCount) return;
			frame = Host.frameCount;
			if (wait is WaitForSeconds seconds && (waited += Time.deltaTime) < seconds.seconds) return;
			if (wait is Coroutine other) {
				other.Resume();
				if (!other.done) return;
			}
			Step();
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Input {
		// The host sets the keys held and the touches of the coming frame.
		public static HashSet<string> held = new HashSet<string>();
		public static Touch[] touches = new Touch[0];
		internal static HashSet<string> before = new HashSet<string>();
		public static bool GetKey (string name) => held.Contains(name);
		public static bool GetKeyDown (string name) => held.Contains(name) && !before.Contains(name);
		public static int touchCount => touches.Length;
		public static Touch GetTouch (int index) => touches[index];
	}

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum TouchPhase { Began, Ended }

	/// <summary>
	/// Values live in memory only and are lost when the program ends. Unity saves them to disk, so
	/// they outlast runs.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, string> strings = new Dictionary<string, string>();
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static string GetString (string key) => strings.GetValueOrDefault(key, "");
		public static void SetString (string key, string value) { strings[key] = value; }
		public static int GetInt (string key) => ints.GetValueOrDefault(key);
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Resources {
		// Prefabs are art and aren't written: a blank placeholder named path, outside the scene.
		public static Object Load (string path) {
			GameObject blank = new GameObject(path);
			Host.objects.Remove(blank);
			return blank;
		}
	}

	public static class Application {
		public static int loadedLevel;
		internal static bool loading;
		// The scene is emptied at the end of the frame.
		public static void LoadLevel (int index) {
			loadedLevel = index;
			loading = true;
		}
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range (int min, int max) => random.Next(min, max);
	}

	public static class Mathf {
		public static float Sign (float f) => f >= 0 ? 1 : -1;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public float magnitude => (float)System.Math.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : this;
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => a + (b - a) * System.Math.Clamp(t, 0, 1);
		public override string ToString () => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	public struct Vector2 {
		public float x, y;
	}

	// The host's side, stand-in only: the scene, the frame loop and the renderer.
	public static class Host {
		public static List<GameObject> objects = new List<GameObject>();
		public static int frameCount;
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<GameObject> born = new List<GameObject>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static bool Live (GameObject o) => o.active && objects.Contains(o);
		static List<T> Live<T> () => objects.Where(o => o.active).SelectMany(o => o.All<T>()).ToList();

		// One frame in Unity's order: new behaviours' Start, physics and triggers, Update, coroutines.
		// True when it loaded a level.
		public static bool Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			frameCount++;
			foreach (MonoBehaviour behaviour in Live<MonoBehaviour>())
				if (!behaviour.started && Live(behaviour.gameObject)) {
					behaviour.started = true;
					if (behaviour.Call("Start") is IEnumerator routine) behaviour.StartCoroutine(routine);
				}
			foreach (Rigidbody body in Live<Rigidbody>()) {
				if (body.useGravity) body.velocity += Vector3.up * (-9.81f * deltaTime);
				body.velocity = body.velocity * System.Math.Max(0, 1 - body.drag * deltaTime);
				body.transform.position += body.velocity * deltaTime;
			}
			List<Collider> colliders = Live<Collider>();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider a in colliders)
				foreach (Collider b in colliders.SkipWhile(c => c != a).Skip(1)) {
					// Every overlapping pair gets trigger messages here. In Unity, one of the two
					// colliders must be a trigger and a Rigidbody must be involved.
					if ((a.transform.position - b.transform.position).magnitude >= a.radius + b.radius) continue;
					now.Add((a, b));
					if (!touching.Contains((a, b))) { Send(a, "OnTriggerEnter", b); Send(b, "OnTriggerEnter", a); }
					Send(a, "OnTriggerStay", b); Send(b, "OnTriggerStay", a);
				}
			touching = now;
			foreach (MonoBehaviour behaviour in Live<MonoBehaviour>())
				if (Live(behaviour.gameObject)) behaviour.Call("Update");
			coroutines.RemoveAll(c => c.done || !Live(c.owner.gameObject));
			foreach (Coroutine coroutine in coroutines.ToList()) coroutine.Resume();
			foreach (GameObject o in born) Show(o.name + " created at " + o.transform.position);
			born.Clear();
			Input.before = new HashSet<string>(Input.held);
			if (!Application.loading) return false;
			Empty();
			Show("level " + Application.loadedLevel + " loaded");
			return true;
		}

		// What a level load leaves: no objects, coroutines or touches.
		public static void Empty () {
			Application.loading = false;
			objects.Clear();
			coroutines.Clear();
			touching.Clear();
			born.Clear();
		}

		static void Send (Collider to, string message, Collider other) {
			foreach (MonoBehaviour behaviour in to.gameObject.All<MonoBehaviour>()) behaviour.Call(message, other);
		}

		// The renderer's stand-in: what a player would see or hear, a line each.
		public static void Show (string seen) { System.Console.WriteLine(seen); }
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		string shown = "";
		public string text {
			get => shown;
			set {
				if (value != shown) Host.Show(gameObject.name + ": " + value);
				shown = value;
			}
		}
	}
}
