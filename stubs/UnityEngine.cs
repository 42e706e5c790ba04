// Stand-in for the Unity engine (UnityEngine and its UI, SceneManagement and Analytics parts): not the engine,
// only the members that the game's scripts call, plus Engine and Input.SetMouseButton, with which a host runs frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class SerializeField : Attribute {}
	public class ExecuteInEditMode : Attribute {}
	public class DisallowMultipleComponent : Attribute {}
	public class RequireComponent : Attribute { public RequireComponent(Type type) {} }
	public class Tooltip : Attribute { public Tooltip(string tooltip) {} }

	public class Object {
		public virtual string name { get; set; }

		// Takes effect at the end of the frame; until then the object gets no more Start, Update or Invoke.
		public static void Destroy(Object obj) {
			((GameObject)obj).destroyed = true;
		}

		/// <summary>
		/// Casts to GameObject, so passing a component throws here, while Unity also takes a
		/// component and keeps its GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, destroyed;
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			transform.gameObject = this;
			components.Add(transform);
			Engine.roots.Add(transform);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool Alive() {
			return !destroyed && (transform.parent == null || transform.parent.gameObject.Alive());
		}

		/// <summary>
		/// Only Awake is raised here; OnEnable and OnDisable, which Unity calls when activation
		/// changes, are never called.
		/// </summary>
		public void SetActive(bool value) {
			active = value;
			Wake();
		}

		public T AddComponent<T>() where T : Component, new() {
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			Wake();
			return component;
		}

		public T GetComponent<T>() {
			foreach (var component in components) {
				if (component is T found) return found;
			}
			return default(T);
		}

		// Calls the method, public or not, on each script of the object.
		public void SendMessage(string methodName, object value = null) {
			// A method that no script defines is skipped silently here, while Unity's SendMessage
			// by default logs an error when it finds no receiver.
			foreach (var component in components.ToArray()) {
				(component as MonoBehaviour)?.Call(methodName, value);
			}
		}

		// Awake, once, for each script of the object and its children while they are active.
		void Wake() {
			if (!activeInHierarchy) return;
			foreach (var component in components.ToArray()) {
				var script = component as MonoBehaviour;
				if (script != null && !script.awoken) {
					script.awoken = true;
					script.Call("Awake");
				}
			}
			foreach (var child in transform.children.ToArray()) child.gameObject.Wake();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void Invoke(string methodName, float time) {
			Engine.invokes.Add((Time.fixedTime + time, this, methodName));
		}

		internal void Call(string methodName, object value = null) {
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent { get; private set; }
		internal readonly List<Transform> children = new List<Transform>();

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) {
			return children[index];
		}

		public void SetParent(Transform newParent) {
			(parent == null ? Engine.roots : parent.children).Remove(this);
			parent = newParent;
			(parent == null ? Engine.roots : parent.children).Add(this);
		}

		public void SetAsFirstSibling() {
			parent.children.Remove(this);
			parent.children.Insert(0, this);
		}

		/// <summary>
		/// Matches direct children by exact name only, while Unity's lookup also accepts a
		/// slash-separated path.
		/// </summary>
		public Transform FindChild(string name) {
			return children.Find(child => child.name == name);
		}

		// No rotation or scale: the point is moved by this transform's position.
		public Vector3 TransformPoint(float x, float y, float z) {
			return position + new Vector3(x, y, z);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public class Camera : Behaviour {
		public static Camera main = new Camera();

		// One world unit a screen pixel.
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return position;
		}
	}

	public static class Input {
		public static Vector3 mousePosition;
		static bool held, wasHeld, down, up;

		// The host presses or releases the button; the scripts see it in the next frame.
		public static void SetMouseButton(bool pressed) { held = pressed; }
		public static bool GetMouseButtonDown(int button) { return down; }
		public static bool GetMouseButtonUp(int button) { return up; }

		internal static void NextFrame() {
			down = held && !wasHeld;
			up = wasHeld && !held;
			wasHeld = held;
		}
	}

	public static class Time {
		public static float fixedTime { get { return Engine.time; } }
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) {
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class Animator : Behaviour {
		public readonly HashSet<string> triggers = new HashSet<string>();

		/// <summary>
		/// The trigger is only recorded and stays in triggers; Unity's Animator consumes it in a
		/// transition and plays the animation.
		/// </summary>
		public void SetTrigger(string name) {
			triggers.Add(name);
		}
	}

	public class Animation : Behaviour {}
	public class Collider2D : Behaviour {}
	public class BoxCollider2D : Collider2D {}
	public class PolygonCollider2D : Collider2D {}

	// The host's part of the engine: it moves time on frame by frame and starts a test afresh.
	public static class Engine {
		public const float frameTime = 1f / 64;
		internal static float time;
		internal static readonly List<Transform> roots = new List<Transform>();
		internal static readonly List<(float due, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();

		public static void Run(float seconds) {
			for (float end = time + seconds; time < end; ) Frame();
		}

		public static void Reset() {
			time = 0;
			roots.Clear();
			invokes.Clear();
			PlayerPrefs.values.Clear();
			Analytics.Analytics.events.Clear();
			SceneManagement.SceneManager.active = default(SceneManagement.Scene);
		}

		static void Frame() {
			time += frameTime;
			Input.NextFrame();
			var scripts = Scripts<MonoBehaviour>();
			foreach (var script in scripts) {
				if (!script.started && script.enabled && script.gameObject.activeInHierarchy) {
					script.started = true;
					script.Call("Start");
				}
			}
			foreach (var script in scripts) {
				if (script.started && script.enabled && script.gameObject.activeInHierarchy) script.Call("Update");
			}
			for (int next = Due(); next >= 0; next = Due()) {
				var call = invokes[next];
				invokes.RemoveAt(next);
				if (call.target.gameObject.Alive()) call.target.Call(call.method);
			}
			Sweep(roots);
		}

		static int Due() {
			int next = -1;
			for (int i = 0; i < invokes.Count; i++) {
				if (invokes[i].due <= time && (next < 0 || invokes[i].due < invokes[next].due)) next = i;
			}
			return next;
		}

		static void Sweep(List<Transform> transforms) {
			transforms.RemoveAll(transform => transform.gameObject.destroyed);
			foreach (var transform in transforms) Sweep(transform.children);
		}

		// The components of type T on every object not destroyed.
		internal static List<T> Scripts<T>() {
			var found = new List<T>();
			Collect(roots, found);
			return found;
		}

		static void Collect<T>(List<Transform> transforms, List<T> found) {
			foreach (var transform in transforms) {
				if (transform.gameObject.destroyed) continue;
				foreach (var component in transform.gameObject.components) {
					if (component is T script) found.Add(script);
				}
				Collect(transform.children, found);
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		internal static Scene active;

		public static Scene GetActiveScene() {
			return active;
		}

		// Every root object not kept by DontDestroyOnLoad is destroyed.
		public static void LoadScene(string sceneName) {
			active.name = sceneName;
			foreach (var root in Engine.roots) {
				if (!root.gameObject.kept) root.gameObject.destroyed = true;
			}
		}
	}
}

namespace UnityEngine.Analytics {
	public static class Analytics {
		public static readonly List<(string name, IDictionary<string, object> data)> events = new List<(string, IDictionary<string, object>)>();

		/// <summary>
		/// Records the event and writes it to the console; nothing is sent to the Unity Analytics
		/// service.
		/// </summary>
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) {
			events.Add((customEventName, eventData));
			Debug.Log("Analytics " + customEventName + ": " + string.Join(", ", eventData));
		}
	}
}
