// Stand-in for the Unity engine: the members the scripts call, and the frame that the example runs.
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public static GameObject Instantiate(GameObject original)
		{
			var copy = new GameObject { tag = original.tag };
			copy.transform.position = original.transform.position;
			foreach (var component in original.components) copy.Add((Component)component.MemberwiseClone());
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();
		public GameObject() => SceneManager.objects.Add(this);
		public T AddComponent<T>() where T : Component, new() => Add(new T());
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		internal T Add<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { }

	public class Transform
	{
		public Vector3 position;
		public void Translate(float x, float y, float z) => position = position + new Vector3(x, y, z);
	}

	/// <summary>
	/// Unlike Unity's Rigidbody, this one has no gravity and no collision response. Only forces
	/// from scripts change its velocity, and bodies pass through each other.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity, force;
		public void AddForce(float x, float y, float z) => force = force + new Vector3(x, y, z);
	}

	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
	}

	public static class Time
	{
		/// <summary>
		/// Unity's deltaTime varies from frame to frame; here every frame is 0.02 s.
		/// </summary>
		public static float deltaTime => 0.02f;
	}

	public enum KeyCode { LeftArrow, RightArrow }

	// Down and Up last for the one frame after a press or release.
	public static class Input
	{
		internal static HashSet<object> held = new HashSet<object>(), down = new HashSet<object>(), up = new HashSet<object>();
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
		public static bool GetKey(KeyCode key) => held.Contains(key);

		public static void Set(object key, bool pressed)
		{
			if (pressed) held.Add(key); else held.Remove(key);
			(pressed ? down : up).Add(key);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for the process, whereas Unity saves PlayerPrefs to disk.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) => values.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static string active;
		static string pending;
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		public static void LoadScene(string name) => pending = name;

		// A scene asked for between frames is loaded before the next frame runs.
		public static void Frame()
		{
			Load();
			var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			// Only Start, Update, OnTriggerEnter and OnCollisionEnter are sent here. Awake, Exit
			// and Stay messages, which Unity sends, never arrive.
			foreach (var script in scripts.Where(started.Add).ToList()) Send(script, "Start");
			foreach (var script in scripts) Send(script, "Update");
			var boxes = objects.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
			foreach (var body in objects.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null).ToList())
			{
				body.velocity = body.velocity + body.force * Time.deltaTime;
				body.force = new Vector3();
				var box = body.GetComponent<Collider>();
				var touching = boxes.Where(c => box != null && c != box && Overlap(box, c));
				var before = touching.ToList();
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
				foreach (var other in touching.Except(before).ToList())
				{
					bool trigger = box.isTrigger || other.isTrigger;
					Send(box, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? other : new Collision { gameObject = other.gameObject });
					Send(other, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? box : new Collision { gameObject = box.gameObject });
				}
			}
			Input.down.Clear();
			Input.up.Clear();
			Load();
		}

		static void Load()
		{
			if (pending == null) return;
			objects.Clear();
			started.Clear();
			(active, pending) = (pending, null);
			scenes[active]();
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 p = a.transform.position, q = b.transform.position;
			return Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y
				&& Math.Abs(p.z - q.z) * 2 < a.size.z + b.size.z;
		}

		// Unity calls these private methods by name: on the script, or on each script of a collider's object.
		static void Send(Component to, string message, params object[] arguments)
		{
			foreach (var script in to is MonoBehaviour ? new[] { to } : to.gameObject.components.OfType<MonoBehaviour>().ToArray())
				script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, arguments);
		}
	}
}
