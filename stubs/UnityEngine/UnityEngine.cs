// Stand-in for the Unity engine, which no registry serves: only the UnityEngine members that the
// game's scripts call, and in Engine the little host loop that runs them (objects, scenes, frames,
// coroutines, messages and triggers). It draws nothing and simulates no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color {
		public float r, g, b, a;
		public static Color black = new Color { a = 1 };
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 1024 by 768 in this stub, whereas Unity reports the real screen or window size.
		/// </summary>
		public static int width = 1024, height = 768;
	}

	public class GUISkin {}

	public class GUIStyle {}

	// Records the texts drawn in the frame in Engine.drawn.
	public static class GUI {
		public static GUISkin skin;
		public static Color color;
		/// <summary>
		/// This stub ignores the group, while Unity offsets and clips the controls drawn inside it.
		/// </summary>
		public static void BeginGroup(Rect position) {}
		public static void EndGroup() {}
		public static void Box(Rect position, string text) { Engine.drawn.Add(text); }
		public static void Label(Rect position, string text) { Engine.drawn.Add(text); }
		public static void Label(Rect position, string text, GUIStyle style) { Engine.drawn.Add(text); }
	}

	public static class Input {
		public static bool GetKeyDown(string name) { return Engine.keys.Contains(name); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application {
		public static void LoadLevel(string name) { Engine.level = name; }
		public static void Quit() { Engine.playing = false; }
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool keep;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public void SetActive(bool value) {
			activeSelf = value;
			if (!value) Engine.routines.RemoveAll(r => r.owner.gameObject == this);
		}

		public void SendMessage(string methodName, object value = null) {
			if (!activeSelf || !Engine.Send(this, methodName, value)) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) { return Engine.objects.Find(g => g.activeSelf && g.name == name); }
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Engine.objects.Find(g => g.activeSelf && g.tag == tag); }
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class RectTransform {
		public Vector2 sizeDelta;
	}

	public class Collider2D : Component {}

	public class AudioSource : Component {
		/// <summary>
		/// This only prints a line and plays no sound. The tests read that line.
		/// </summary>
		public void Play() { Console.WriteLine("AudioSource " + gameObject.name + " plays"); }
	}

	public class MonoBehaviour : Component {
		internal bool loaded, started;

		public void StartCoroutine(IEnumerator routine) {
			var r = new Engine.Routine { owner = this, body = routine };
			Engine.routines.Add(r);
			Engine.Step(r);
		}

		/// <summary>
		/// This stub removes and deactivates the object at once, while Unity delays destruction
		/// until the end of the current frame.
		/// </summary>
		public static void Destroy(GameObject obj) {
			Engine.objects.Remove(obj);
			obj.SetActive(false);
		}

		public static void DontDestroyOnLoad(GameObject target) { target.keep = true; }
	}

	// The host's part: the running world, the scenes registered by name and the frame loop.
	public static class Engine {
		public class Routine { public MonoBehaviour owner; public IEnumerator body; public float wake; }

		public const float deltaTime = 0.25f;
		public static List<GameObject> objects = new List<GameObject>();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static HashSet<string> keys = new HashSet<string>();
		public static List<string> drawn = new List<string>();
		public static bool playing;
		public static float time;
		internal static List<Routine> routines = new List<Routine>();
		internal static string level;

		// A fresh world that plays the scene first.
		public static void Begin(string first) {
			objects.Clear();
			routines.Clear();
			keys.Clear();
			time = 0;
			playing = true;
			Load(first);
		}

		static void Load(string name) {
			level = null;
			foreach (var g in objects.ToArray()) if (!g.keep) MonoBehaviour.Destroy(g);
			Console.WriteLine("level: " + name);
			scenes[name]();
			var fresh = Behaviours().Where(m => !m.loaded).ToList();
			foreach (var m in fresh) {
				m.loaded = true;
				Call(m, "Awake", null);
			}
			foreach (var m in fresh) Call(m, "Main", null);
		}

		public static void Frame() {
			time += deltaTime;
			var due = routines.ToArray();
			var all = Behaviours();
			foreach (var m in all) {
				if (!m.gameObject.activeSelf) continue;
				if (!m.started) {
					m.started = true;
					if (Call(m, "Start", null) is IEnumerator start) m.StartCoroutine(start);
				}
				Call(m, "Update", null);
			}
			foreach (var r in due) if (routines.Contains(r) && time >= r.wake) Step(r);
			drawn.Clear();
			foreach (var m in all) if (m.gameObject.activeSelf) Call(m, "OnGUI", null);
			keys.Clear();
			if (level != null) Load(level);
		}

		// A enters (or leaves) B's trigger: both are told, with the other's collider.
		public static void Trigger(GameObject a, GameObject b, bool enter) {
			if (!a.activeSelf || !b.activeSelf) return;
			string message = enter ? "OnTriggerEnter2D" : "OnTriggerExit2D";
			Send(b, message, Collider(a));
			Send(a, message, Collider(b));
		}

		static Collider2D Collider(GameObject g) { return g.GetComponent<Collider2D>() ?? g.AddComponent<Collider2D>(); }

		static List<MonoBehaviour> Behaviours() { return objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList(); }

		internal static void Step(Routine r) {
			if (!r.body.MoveNext()) routines.Remove(r);
			else r.wake = r.body.Current is WaitForSeconds w ? time + w.seconds : time;
		}

		internal static bool Send(GameObject g, string name, object value) {
			bool taken = false;
			foreach (var m in g.components.OfType<MonoBehaviour>().ToList()) taken |= Call(m, name, value) != none;
			return taken;
		}

		static readonly object none = new object();

		// Calls a message method by name, as Unity does; none when m has no such method.
		static object Call(MonoBehaviour m, string name, object value) {
			var method = m.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return none;
			return method.Invoke(m, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Component {
		public RectTransform rectTransform = new RectTransform();
	}
}
