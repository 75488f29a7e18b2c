// Stand-in for the Unity engine: the objects, components and messages that the game's scripts use,
// and Engine, the host part that the example and the tests drive (frames, key presses, prefabs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }

		/// <summary>
		/// Only a GameObject is marked here, and it is removed at the end of the frame. A component
		/// passed in is left alone, unlike Unity, which removes that component.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is GameObject g) g.destroyed = true;
		}

		// Copies the object and its components, not its children.
		public static GameObject Instantiate(GameObject original) {
			// No Awake is sent to the copied scripts, unlike Unity, which wakes the scripts of an
			// active clone. Unity also copies the children.
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer, active = original.active };
			copy.components.Clear();
			foreach (var c in original.components) {
				var n = c.Copy();
				n.gameObject = copy;
				copy.components.Add(n);
			}
			return copy;
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			var copy = Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void DontDestroyOnLoad(Object target) {
			if (target is GameObject g) g.kept = true;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, destroyed, kept;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public bool activeSelf => active;
		internal bool Live => !destroyed && (transform.parent == null || transform.parent.gameObject.Live);
		internal bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// No OnEnable or OnDisable is sent, unlike Unity.
		/// </summary>
		public void SetActive(bool value) {
			active = value;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			Engine.Send(c, "Awake");
			return c;
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		/// <summary>
		/// A message that no script takes is dropped silently, where Unity by default logs an
		/// error.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (var c in components.ToArray()) Engine.Send(c, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine(IEnumerator routine) {
			var r = new Engine.Routine(this, routine);
			Engine.routines.Add(r);
			r.Step();
		}

		public static void print(object message) => Console.Error.WriteLine(message);
	}

	// Children follow their parent's position; a parent's rotation does not turn them.
	public class Transform : Component {
		Transform parentTransform;
		Vector3 local;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get => parentTransform == null ? local : parentTransform.position + local;
			set => local = parentTransform == null ? value : value - parentTransform.position;
		}

		public Transform parent {
			get => parentTransform;
			set { var p = position; parentTransform = value; position = p; }
		}

		public void Translate(Vector3 translation) => position = position + rotation * translation;

		public void Rotate(Vector3 axis, float angle) => rotation = rotation * Quaternion.AngleAxis(angle, axis);

		public void Rotate(Vector3 eulers) {
			Rotate(Vector3.up, eulers.y);
			Rotate(Vector3.right, eulers.x);
			Rotate(Vector3.forward, eulers.z);
		}
	}

	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static double time;
		static int frame;
		public static bool quitRequested;

		// An object kept out of the scene, as a prefab is, for Instantiate.
		public static GameObject Prefab(string name) {
			var g = new GameObject(name);
			objects.Remove(g);
			return g;
		}

		public static List<GameObject> Active() => objects.Where(g => g.activeInHierarchy).ToList();

		public static void Press(params KeyCode[] pressed) => keys.UnionWith(pressed);

		public static void Reset() {
			objects.Clear();
			routines.Clear();
			touching.Clear();
			keys.Clear();
			quitRequested = false;
		}

		public static void Frame(float seconds) {
			Time.deltaTime = seconds;
			time += seconds;
			frame++;
			foreach (var b in Behaviours()) if (!b.started) { b.started = true; Send(b, "Start"); }
			// Collisions are checked once per frame with the frame's step, not on Unity's fixed
			// timestep.
			Physics();
			foreach (var b in Behaviours()) if (b.started) Send(b, "Update");
			foreach (var r in routines.ToList()) r.Resume();
			foreach (var b in Behaviours()) if (b.started) Send(b, "LateUpdate");
			keys.Clear();
			objects.RemoveAll(g => !g.Live);
		}

		static List<MonoBehaviour> Behaviours() => Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		// Boxes of Collider2D.size around each position: triggers get Enter, Stay and Exit, the others a contact.
		static void Physics() {
			var cols = Active().Select(g => g.GetComponent<Collider2D>()).Where(c => c != null).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < cols.Count; i++) {
				for (int j = i + 1; j < cols.Count; j++) {
					Collider2D a = cols[i], b = cols[j];
					Vector3 d = a.transform.position - b.transform.position;
					if (Math.Abs(d.x) * 2 >= a.size.x + b.size.x || Math.Abs(d.y) * 2 >= a.size.y + b.size.y) continue;
					now.Add((a, b));
					bool trigger = a.isTrigger || b.isTrigger;
					if (touching.Contains((a, b))) {
						if (trigger) Both(a, b, "OnTriggerStay2D");
					} else if (trigger) {
						Both(a, b, "OnTriggerEnter2D");
					} else {
						// Only the first frame of a solid contact is reported, and nothing pushes
						// the bodies apart. No Rigidbody2D is needed here, unlike Unity, which
						// also requires one and sends Stay and Exit for contacts.
						Contact(a, b, d);
						Contact(b, a, d * -1);
					}
				}
			}
			foreach (var (a, b) in touching) if (!now.Contains((a, b)) && (a.isTrigger || b.isTrigger)) Both(a, b, "OnTriggerExit2D");
			touching = now;
		}

		static void Both(Collider2D a, Collider2D b, string message) {
			a.gameObject.SendMessage(message, b);
			b.gameObject.SendMessage(message, a);
		}

		static void Contact(Collider2D self, Collider2D other, Vector3 away) {
			float length = (float)Math.Sqrt(away.x * away.x + away.y * away.y);
			var point = new ContactPoint2D {
				point = (self.transform.position + other.transform.position) * 0.5f,
				normal = length > 0 ? new Vector2(away.x / length, away.y / length) : new Vector2(0, 1)
			};
			self.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject, contacts = new[] { point } });
		}

		// Calls the named method, private ones too, on an active MonoBehaviour; its exception is logged.
		internal static void Send(Component c, string method, object arg = null) {
			if (!(c is MonoBehaviour) || !c.gameObject.activeInHierarchy) return;
			var key = (c.GetType(), method);
			if (!methods.TryGetValue(key, out var m)) {
				methods[key] = m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			try {
				m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal class Routine {
			readonly MonoBehaviour owner;
			readonly IEnumerator body;
			double wake;
			int since;

			internal Routine(MonoBehaviour owner, IEnumerator body) {
				this.owner = owner;
				this.body = body;
			}

			internal void Resume() {
				if (!owner.gameObject.activeInHierarchy) routines.Remove(this);
				else if (frame > since && time + 1e-4 >= wake) Step();
			}

			internal void Step() {
				try {
					if (!body.MoveNext()) { routines.Remove(this); return; }
				} catch (Exception e) {
					Console.Error.WriteLine(e);
					routines.Remove(this);
					return;
				}
				since = frame;
				wake = time + (body.Current is WaitForSeconds w ? w.seconds : 0);
			}
		}
	}
}
