// Plain stand-in for the Unity engine, which is not rebuilt here: only the members that the
// scripts in src/ call, plus what a host needs to build a scene, send the engine's messages
// (SendMessage) and let game time pass (Time.Pass).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		static List<GameObject> scene = new List<GameObject> ();
		List<Component> components = new List<Component> ();
		public string name;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}
		public static GameObject Find (string name) {
			return scene.Find (o => o.name == name);
		}
		internal static void Unload () {
			scene.Clear ();
		}
		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}
		public T GetComponent<T> () where T : Component {
			return (T)components.Find (c => c is T);
		}
		/// <summary>
		/// Methods are found by name on each component; with no receiver nothing happens, where
		/// Unity's default logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component c in components.ToArray ()) {
				c.Call (methodName, value);
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		internal void Call (string methodName, object value) {
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) {
				m.Invoke (this, m.GetParameters ().Length == 0 ? null : new [] { value });
			}
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// Starts false here; Unity components start enabled.
		/// </summary>
		public bool enabled;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke (string methodName, float seconds) {
			Time.due.Add (Tuple.Create (Time.time + seconds, (Component)this, methodName));
		}
	}

	public class Transform : Component {
		public Vector3 position;
		/// <summary>
		/// A plain field that only LookAt sets; Unity derives forward from rotation.
		/// </summary>
		public Vector3 forward;

		public void LookAt (Transform target) {
			Vector3 t = target.position;
			float x = t.x - position.x, y = t.y - position.y, z = t.z - position.z;
			float l = MathF.Sqrt (x * x + y * y + z * z);
			forward = new Vector3 (x / l, y / l, z / l);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Math.Clamp (t, 0f, 1f);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public class Animator : Behaviour {
		public void SetTrigger (string name) {
			Debug.Log (gameObject.name + " trigger " + name);
		}
	}

	public class Collider : Component {
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class Sprite {
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime = 0.02f;
		internal static float time;
		internal static List<Tuple<float, Component, string>> due = new List<Tuple<float, Component, string>> ();

		/// <summary>
		/// Ignores timeScale, which Unity's Invoke heeds.
		/// </summary>
		public static void Pass (float seconds) {
			time += seconds;
			foreach (var i in due.FindAll (i => i.Item1 <= time)) {
				due.Remove (i);
				i.Item2.Call (i.Item3, null);
			}
		}
	}

	public static class Application {
		public static int loadedLevel;

		/// <summary>
		/// Clears the scene at once and builds nothing; Unity loads the level's objects, on the
		/// next frame.
		/// </summary>
		public static void LoadLevel (int index) {
			loadedLevel = index;
			GameObject.Unload ();
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return values.GetValueOrDefault (key);
		}
		public static void SetInt (string key, int value) {
			values [key] = value;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
