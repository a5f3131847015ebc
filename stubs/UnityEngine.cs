// Stand-in for the Unity engine (namespace UnityEngine), which is the host and is not rebuilt here.
// It holds the members that src/ calls and, in Engine, the engine's own part that lets a scene run:
// objects and components, a frame (Awake, Start, FixedUpdate and a physics step, Update, due Invoke
// calls), messages found by name, scaled time, a simple rigidbody, trigger boxes and scene loading.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// A destroyed object reads as false and compares equal to null, as in the engine.
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return (a || b) ? ReferenceEquals (a, b) : true; }
		public static bool operator != (Object a, Object b) { return !(a == b); }

		/// <summary>
		/// In this stub, destruction happens at once, and children and components leave the
		/// engine's lists; Unity delays the actual destruction until after the current Update loop.
		/// </summary>
		public static void Destroy (Object o) {
			var g = o as GameObject;
			if (g)
				g.Kill ();
			else if (o)
				o.destroyed = true;
		}

		/// <summary>
		/// This stub copies only a GameObject, and the copy keeps the original's name; Unity also
		/// clones components, adds a (Clone) suffix to the name and points references inside the
		/// copied hierarchy at the copies.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			var copy = (original as GameObject).Copy (null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy as T;
		}

		public static T FindObjectOfType<T> () where T : Object {
			return Engine.components.Where (c => c.gameObject.activeInHierarchy).OfType<T> ().FirstOrDefault ();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		/// <summary>The stand-in's prefab: an object held out of the scene, so that only its copies run.</summary>
		public bool prefab;
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && !destroyed && (transform.parent ? transform.parent.gameObject.activeInHierarchy : !prefab); }
		}

		/// <summary>
		/// In this stub, SetActive only sets the flag; Unity also calls OnEnable or OnDisable at
		/// once, and Awake when an object first becomes active.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		/// <summary>
		/// In this stub, Awake waits for the next Engine.Frame, while Unity calls it during
		/// AddComponent when the object is active.
		/// </summary>
		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			Engine.components.Add (c);
			return c;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		}

		internal void Kill () {
			destroyed = true;
			transform.parent = null;
			foreach (var child in transform.children.ToArray ())
				child.gameObject.Kill ();
			foreach (var c in components) {
				c.destroyed = true;
				Engine.components.Remove (c);
			}
			Engine.objects.Remove (this);
		}

		// Copies the object with its children and components; field values are copied as they are.
		internal GameObject Copy (Transform parent) {
			var copy = new GameObject (name) { tag = tag, activeSelf = activeSelf };
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.parent = parent;
			foreach (var c in components.Skip (1)) {
				var clone = c.Clone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
				Engine.components.Add (clone);
			}
			foreach (var child in transform.children.ToArray ())
				child.gameObject.Copy (copy.transform);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public new string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		internal Component Clone () { return (Component)MemberwiseClone (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awake, started;

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add ((this, methodName, Time.time + time));
		}
	}

	public class Transform : Component {
		Vector3 place;
		Transform up;
		internal readonly List<Transform> children = new List<Transform> ();
		public Quaternion rotation = Quaternion.identity;

		// Children keep their place beside their parent when it moves.
		public Vector3 position {
			get { return place; }
			// This stub passes only position on to children; a parent's rotation neither turns nor
			// moves them, unlike Unity.
			set {
				var moved = value - place;
				place = value;
				foreach (var child in children)
					child.position += moved;
			}
		}

		public Transform parent {
			get { return up; }
			set {
				up?.children.Remove (this);
				up = value;
				value?.children.Add (this);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }
		public void LookAt (Vector3 worldPosition) { rotation = Quaternion.LookRotation (worldPosition - place); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public override string ToString () { return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// Turns +z towards forward: a turn about y (yaw), then about x (pitch).
		public static Quaternion LookRotation (Vector3 forward) {
			double yaw = Math.Atan2 (forward.x, forward.z) / 2, pitch = -Math.Atan2 (forward.y, Math.Sqrt (forward.x * forward.x + forward.z * forward.z)) / 2;
			double sy = Math.Sin (yaw), cy = Math.Cos (yaw), sp = Math.Sin (pitch), cp = Math.Cos (pitch);
			return new Quaternion ((float)(cy * sp), (float)(sy * cp), (float)(-sy * sp), (float)(cy * cp));
		}
	}

	public class Sprite : Object { }

	public class Rigidbody : Component {
		public float mass = 1, drag;
		public Vector3 velocity;
		public bool useGravity = true, isKinematic;
		Vector3 force;

		public void AddForce (float x, float y, float z) { force += new Vector3 (x, y, z); }

		// Force / mass goes into velocity, a linear drag takes from it; a kinematic body stays put.
		internal void Step (float dt) {
			if (isKinematic)
				velocity = Vector3.zero;
			else {
				velocity = (velocity + force * (dt / mass)) * (1 - drag * dt);
				transform.position += velocity * dt;
			}
			force = Vector3.zero;
		}
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
	}

	public static class Time {
		public static float timeScale = 1, deltaTime, time;
	}

	public static class PlayerPrefs {
		/// <summary>The stand-in's store, in memory.</summary>
		public static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int> ();
		public static int GetInt (string key) { return ints.GetValueOrDefault (key); }
		public static void SetInt (string key, int value) { ints [key] = value; }
		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Application {
		public static int loadedLevel;

		// Takes effect at the start of the next frame. Names ignore case, as in the engine.
		public static void LoadLevel (string name) {
			int index = Engine.scenes.FindIndex (s => string.Equals (s.name, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0)
				Debug.LogError ("Scene '" + name + "' is not in the build");
			else
				LoadLevel (index);
		}

		public static void LoadLevel (int index) { Engine.next = index; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogError (object message) { Console.WriteLine ("Error: " + message); }
	}

	/// <summary>The engine's own part, which the example drives: the scenes in build order and the frame.</summary>
	public static class Engine {
		public static readonly List<(string name, Action build)> scenes = new List<(string, Action)> ();
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static readonly List<Component> components = new List<Component> ();
		internal static readonly List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static int next = -1;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();

		public static void Frame (float length) {
			if (next >= 0) {
				foreach (var o in objects.ToArray ())
					Object.Destroy (o);
				invokes.Clear ();
				touching.Clear ();
				Application.loadedLevel = next;
				next = -1;
				scenes [Application.loadedLevel].build ();
			}
			var scripts = components.OfType<MonoBehaviour> ().ToArray ();
			foreach (var s in scripts)
				if (s.gameObject.activeInHierarchy)
					Wake (s);
			foreach (var s in scripts)
				if (!s.started && Runs (s)) {
					Wake (s);
					s.started = true;
					Send (s, "Start");
				}
			Time.deltaTime = length * Time.timeScale;
			if (Time.timeScale > 0) {
				foreach (var s in scripts)
					if (s.started && Runs (s))
						Send (s, "FixedUpdate");
				Physics ();
			}
			foreach (var s in scripts)
				if (s.started && Runs (s))
					Send (s, "Update");
			Time.time += Time.deltaTime;
			foreach (var i in invokes.Where (i => i.due <= Time.time).ToArray ()) {
				invokes.Remove (i);
				if (i.script)
					Send (i.script, i.method);
			}
		}

		static bool Runs (MonoBehaviour s) { return s.enabled && s.gameObject.activeInHierarchy; }

		static void Wake (MonoBehaviour s) {
			if (!s.awake) {
				s.awake = true;
				Send (s, "Awake");
			}
		}

		/// <summary>Calls a script's method by name, private ones too; a script's exception is logged, as in the engine.</summary>
		public static void Send (MonoBehaviour script, string method, params object[] args) {
			var key = (script.GetType (), method);
			if (!messages.TryGetValue (key, out var m))
				messages [key] = m = key.Item1.GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters ().Length != args.Length)
				return;
			try {
				m.Invoke (script, args);
			} catch (TargetInvocationException e) {
				Debug.LogError (key.Item1.Name + "." + method + ": " + e.InnerException.Message);
			}
		}

		static void Physics () {
			foreach (var body in components.OfType<Rigidbody> ().ToArray ())
				if (body.gameObject.activeInHierarchy)
					body.Step (Time.deltaTime);
			var boxes = components.OfType<BoxCollider> ().Where (c => c.gameObject.activeInHierarchy).ToArray ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < boxes.Length; i++)
				for (int j = i + 1; j < boxes.Length; j++) {
					BoxCollider a = boxes [i], b = boxes [j];
					// In this stub, triggers fire whether or not either object has a Rigidbody,
					// which Unity requires, and no OnTriggerExit is sent when a pair parts.
					if (!(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy || !Overlap (a, b))
						continue;
					var message = touching.Contains ((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
					now.Add ((a, b));
					Tell (a.gameObject, message, b);
					Tell (b.gameObject, message, a);
				}
			touching = now;
		}

		static bool Overlap (BoxCollider a, BoxCollider b) {
			Vector3 d = a.transform.position - b.transform.position, reach = (a.size + b.size) * 0.5f;
			return Math.Abs (d.x) < reach.x && Math.Abs (d.y) < reach.y && Math.Abs (d.z) < reach.z;
		}

		static void Tell (GameObject target, string message, Collider other) {
			foreach (var s in target.components.OfType<MonoBehaviour> ().ToArray ())
				if (target)
					Send (s, message, other);
		}
	}
}
