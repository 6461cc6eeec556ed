// A plain stand-in for the Unity 4 engine, not Unity itself: only the members the scripts in src/
// call, a flat screen where each object is a rectangle, and the frame loop that example/Program.cs
// drives. What a screen, a speaker or the platform would show is one line on standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object { public string name; }
	public class Sprite : Object {}
	public class AudioClip : Object {}

	public class Component : Object
	{
		public GameObject gameObject;
		public string tag { get { return gameObject.tag; } }
	}
	public class Transform : Component {}
	public class Collider : Component {}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("sound " + clip.name); }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite
		{
			// Assigning a sprite only writes a line naming it. Unity draws the sprite, and its
			// sprite property can also be read.
			set { Console.WriteLine(gameObject.name + " sprite " + (value == null ? "none" : value.name)); }
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		// Set by the scene: hiding the parent hides this object too.
		public GameObject parent;
		internal bool active = true;
		internal Rect rect;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			rect = new Rect(100 * Engine.objects.Count, 100, 80, 80);
			Engine.objects.Add(this);
		}
		internal bool shown { get { return active && (parent == null || parent.shown); } }
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T) return (T)component;
			return null;
		}
		public void SetActive(bool value)
		{
			active = value;
			Console.WriteLine(name + (value ? " shown" : " hidden"));
		}
	}

	public class MonoBehaviour : Component
	{
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public static void print(object message) { Console.WriteLine(message); }
		public void StartCoroutine(IEnumerator routine) { Engine.Resume(this, routine); }
		public void Invoke(string methodName, float time) { Engine.timers.Add(new Engine.Timer { at = Engine.time + time, owner = this, method = methodName }); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public struct Vector3 { public float x, y; }

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public Vector3 center { get { return new Vector3 { x = x + width / 2, y = y + height / 2 }; } }
		public bool Contains(Vector3 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	// The game is flat sprites: a ray is the screen point it starts from.
	public struct Ray { public Vector3 origin; }
	public struct RaycastHit { public Collider collider; }

	public class Camera
	{
		public static Camera main = new Camera();
		public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position }; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			foreach (GameObject obj in Engine.objects)
				if (obj.shown && obj.rect.Contains(ray.origin) && (hit.collider = obj.GetComponent<Collider>()) != null) return true;
			return false;
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool down, up;
		internal static KeyCode key;
		/// <summary>
		/// The button number is ignored here, whereas Unity tells the mouse buttons apart.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return down; }
		public static bool GetMouseButtonUp(int button) { return up; }
		public static bool GetKeyDown(KeyCode pressed) { return pressed == key; }
	}

	public static class Resources
	{
		// Null where the art is missing, as in Unity.
		public static T Load<T>(string path) where T : Object, new()
		{
			if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png"))) return null;
			return new T { name = path };
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static void LoadLevel(int index) { Engine.pending = index.ToString(); }
		public static void Quit() { Console.WriteLine("quit"); Engine.quit = true; }
		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
	}

	public static class PlayerPrefs
	{
		// The stored preferences: key=value lines in PlayerPrefs.txt in the working directory.
		public static int GetInt(string key)
		{
			if (File.Exists("PlayerPrefs.txt"))
				foreach (string line in File.ReadAllLines("PlayerPrefs.txt"))
					if (line.StartsWith(key + "=")) return int.Parse(line.Substring(key.Length + 1));
			return 0;
		}
	}

	public static class GUI
	{
		internal static string last;
		public static void Label(Rect position, string text)
		{
			// Text is written only when it differs from the last label. Unity draws the label on
			// every call.
			if (text != last) Console.WriteLine(text);
			last = text;
		}
	}

	/// <summary>
	/// This width is fixed, whereas Unity gives the real screen's width.
	/// </summary>
	public static class Screen { public static int width = 800; }
	public static class Time { public static float timeScale = 1; }

	public static class Random
	{
		static readonly System.Random generator = new System.Random();
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	// The engine's own part: the scene's objects, the frame loop, game time, coroutines and invokes.
	static class Engine
	{
		public const float frameTime = 1f / 16;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Timer> timers = new List<Timer>();
		static List<MonoBehaviour> started = new List<MonoBehaviour>();
		static Action<string> build;
		internal static string pending;
		internal static float time;
		public static bool quit;

		internal class Timer { public float at; public MonoBehaviour owner; public IEnumerator routine; public string method; }

		// A new run of the program: time going, and scene `scene` built by `builder` and started.
		public static void Boot(Action<string> builder, string scene)
		{
			build = builder;
			quit = false;
			Time.timeScale = 1;
			pending = scene;
			Load();
			Frame(false, false, KeyCode.None);
		}

		public static void Frame(bool down, bool up, KeyCode key)
		{
			if (quit) return;
			Input.down = down;
			Input.up = up;
			Input.key = key;
			time += frameTime * Time.timeScale;
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject obj in objects)
				if (obj.shown) foreach (Component component in obj.components)
					if (component is MonoBehaviour) live.Add((MonoBehaviour)component);
			foreach (MonoBehaviour behaviour in live)
				if (!started.Contains(behaviour)) { started.Add(behaviour); Call(behaviour, "Start"); }
			foreach (MonoBehaviour behaviour in live) Call(behaviour, "Update");
			foreach (Timer timer in timers.ToArray())
				if (time >= timer.at)
				{
					timers.Remove(timer);
					if (timer.routine != null) Resume(timer.owner, timer.routine);
					else Call(timer.owner, timer.method);
				}
			foreach (MonoBehaviour behaviour in live) Call(behaviour, "OnGUI");
			if (pending != null) Load();
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				timers.Add(new Timer { at = time + ((WaitForSeconds)routine.Current).seconds, owner = owner, routine = routine });
		}

		static void Call(MonoBehaviour behaviour, string method)
		{
			MethodInfo found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null) found.Invoke(behaviour, null);
		}

		// LoadLevel takes effect here, at the end of the frame: the old scene goes and the new one is built.
		static void Load()
		{
			string scene = pending;
			pending = null;
			objects.Clear();
			timers.Clear();
			started.Clear();
			GUI.last = null;
			int.TryParse(scene, out Application.loadedLevel);
			Console.WriteLine("level " + scene);
			build(scene);
		}
	}
}
