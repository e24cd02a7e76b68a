// Stand-in for the Unity engine: only the members that the scripts and a host use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float sqrMagnitude => x * x + y * y + z * z;
		public float magnitude => MathF.Sqrt(sqrMagnitude);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
	}

	public class Transform {
		public Vector3 position;
	}

	public class GameObject {
		internal static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();
		public string name;
		public Transform transform = new Transform();

		public GameObject(string name) { this.name = name; scene.Add(this); }

		public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name);

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// A message that no component handles is skipped silently here, unlike Unity, whose
		/// default SendMessage logs an error when it finds no receiver.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (Component c in components.ToList())
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { }

	public class NavMeshAgent : Component {
		const float frameTime = 0.1f;
		Vector3 destination;
		bool stopped;
		public bool autoBraking, updateRotation, pathPending, hasPath;
		public float stoppingDistance, speed = 3.5f;
		public Vector3 velocity;
		public float remainingDistance => hasPath ? (destination - transform.position).magnitude : 0f;

		public void SetDestination(Vector3 target) { destination = target; pathPending = true; }
		public void Stop() { stopped = true; }
		public void Resume() { stopped = false; }

		/// <summary>
		/// The agent moves in a straight line at a fixed speed for 0.1 s per Update and ignores any
		/// navigation mesh, acceleration and obstacles, unlike Unity's agent, which follows a
		/// computed path.
		/// </summary>
		void Update() {
			if (pathPending) { pathPending = false; hasPath = true; return; }
			if (!hasPath || stopped) return;
			Vector3 way = destination - transform.position;
			if (way.magnitude <= speed * frameTime) {
				transform.position = destination;
				hasPath = false;
				velocity = new Vector3();
			} else {
				velocity = way * (speed / way.magnitude);
				transform.position = transform.position + velocity * frameTime;
			}
		}
	}

	public static class Application {
		public static int loadedLevel;
		public static event Action quitting;

		public static void LoadLevel(int index) { loadedLevel = index; GameObject.scene.Clear(); }
		public static void Quit() { quitting?.Invoke(); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class Texture { }

	public class MovieTexture : Texture {
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}
}

namespace UnityEngine.UI {
	public class RawImage : Component {
		public Texture texture;
	}
}
