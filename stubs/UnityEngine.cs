// Stand-in for the Unity engine (the host, not rebuilt): only the members that the scripts call, and a frame loop for the player.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public static void print(object message) => System.Console.WriteLine(message);
		/// <summary>
		/// Only the name, tag, layer and position are copied. Unity clones every component and adds
		/// "(Clone)" to the name.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject(original.name) { tag = original.tag, layer = original.layer };
			copy.transform.position = position;
			return copy;
		}
		internal void Send(string method, params object[] args) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class GameObject {
		internal static List<GameObject> live = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string name;
		public string tag = "Untagged";
		public int layer;
		public Transform transform = new Transform();

		public GameObject(string name) {
			this.name = name;
			live.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			component.Send("Awake");
			return component;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => live.Find(o => o.name == name);
		public static GameObject FindWithTag(string tag) => live.Find(o => o.tag == tag);
	}

	public class Transform {
		public Vector3 position;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static float Distance(Vector3 a, Vector3 b) =>
			(float)System.Math.Sqrt((b.x - a.x) * (b.x - a.x) + (b.y - a.y) * (b.y - a.y) + (b.z - a.z) * (b.z - a.z));
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			float distance = Distance(current, target);
			if (distance <= maxDistanceDelta) return target;
			float t = maxDistanceDelta / distance;
			return new Vector3(current.x + (target.x - current.x) * t, current.y + (target.y - current.y) * t, current.z + (target.z - current.z) * t);
		}
		public override string ToString() => System.FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public struct Color {
		public float r, g, b, a;
		public static Color white = new Color { r = 1, g = 1, b = 1, a = 1 };
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Bounds {
		public Vector3 center;
	}

	public class Renderer : Component {
		public Bounds bounds => new Bounds { center = transform.position };
	}

	public class Collider2D : Component {
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D {
	}

	public class Rigidbody2D : Component {
		public float mass, gravityScale;
	}

	public class WaitForSeconds {
		public WaitForSeconds(float seconds) {
		}
	}

	public static class Time {
		/// <summary>
		/// This is a fixed 0.02 seconds, whereas in Unity it is the measured time of the previous
		/// frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Mathf {
		public static float Abs(float f) => System.Math.Abs(f);
	}

	public static class Random {
		public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
	}

	public static class Screen {
		/// <summary>
		/// These are fixed values, unlike Unity, which reports the real window size.
		/// </summary>
		public static int width = 1024, height = 768;
	}

	public static class Input {
		public static HashSet<string> held = new HashSet<string>();
		public static Vector3? click;
		public static bool GetKey(string name) => held.Contains(name);
	}

	public class GUIStyle {
	}

	public class GUISkin {
		public GUIStyle button;
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();
		static List<Rect> groups = new List<Rect>();
		public static void BeginGroup(Rect position) {
			var origin = groups.LastOrDefault();
			groups.Add(new Rect(origin.x + position.x, origin.y + position.y, position.width, position.height));
		}
		public static void EndGroup() => groups.RemoveAt(groups.Count - 1);
		public static bool Button(Rect position, string text) {
			BeginGroup(position);
			bool clicked = Input.click is Vector3 at && groups.All(g => at.x >= g.x && at.x < g.x + g.width && at.y >= g.y && at.y < g.y + g.height);
			EndGroup();
			return clicked;
		}
	}

	public static class GUILayout {
		public static void BeginArea(Rect screenRect) => GUI.BeginGroup(screenRect);
		public static void EndArea() => GUI.EndGroup();
	}

	public static class Application {
		public static Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

		public static void LoadLevel(string name) {
			GameObject.live.Clear();
			scenes[name]();
		}

		public static void RunFrame() {
			foreach (var behaviour in GameObject.live.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray())) {
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Send("Start");
				}
				behaviour.Send("Update");
				behaviour.Send("OnGUI");
			}
			Input.click = null;
			var now = new HashSet<(GameObject, GameObject)>();
			var bodies = GameObject.live.Where(o => o.GetComponent<Collider2D>() != null).ToList();
			for (int i = 0; i < bodies.Count; i++)
				for (int j = i + 1; j < bodies.Count; j++) {
					GameObject a = bodies[i], b = bodies[j];
					// An overlap here only means both centres are less than one unit apart on each
					// axis. Collider size, isTrigger and Rigidbody2D are all ignored, although
					// Unity's physics needs them.
					if (System.Math.Abs(a.transform.position.x - b.transform.position.x) >= 1 || System.Math.Abs(a.transform.position.y - b.transform.position.y) >= 1) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					foreach (var behaviour in a.components.OfType<MonoBehaviour>()) behaviour.Send("OnTriggerEnter2D", b.GetComponent<Collider2D>());
					foreach (var behaviour in b.components.OfType<MonoBehaviour>()) behaviour.Send("OnTriggerEnter2D", a.GetComponent<Collider2D>());
				}
			touching = now;
		}
	}
}
