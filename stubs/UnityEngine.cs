// Stand-in for the Unity engine: only the members the scripts in src/ call, plus
// Application.RunFrame, with which a host runs frames. Not a rebuilt engine: no rendering, no
// physics step, no parents.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI {
}

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x; this.y = y; this.z = z; this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		/// <summary>Degrees, turned about z, then x, then y, as Unity does.</summary>
		public static Quaternion Euler (float x, float y, float z) => Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);

		static Quaternion Axis (float ax, float ay, float az, float degrees) {
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public static Quaternion Inverse (Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b) {
			this.r = r; this.g = g; this.b = b; a = 1;
		}

		public static Color red => new Color(1, 0, 0);
		public static Color blue => new Color(0, 0, 1);
		public static Color white => new Color(1, 1, 1);

		public override string ToString () => string.Format("RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
	}

	public class GameObject {
		/// <summary>The current scene: every object made since the last LoadLevel.</summary>
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string name;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public static GameObject Find (string name) => scene.Find(o => o.name == name);

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

		public Component GetComponent (Type type) => components.Find(type.IsInstanceOfType);

		/// <summary>Calls the method of that name, public or private, on each component that has one.</summary>
		public void SendMessage (string methodName) {
			// This stub calls the method on any component and stays silent when none has it. Unity
			// calls it only on MonoBehaviours and by default logs an error when no receiver is
			// found.
			foreach (Component component in components.ToArray()) {
				Application.Call(component, methodName);
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T>();
		public Component GetComponent (Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 up => rotation * new Vector3(0, 1, 0);

		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			double yaw = Math.Atan2(d.x, d.z), pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
			rotation = Quaternion.Euler((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0);
		}

		public void Rotate (Vector3 eulers) {
			rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}

		public Vector3 InverseTransformPoint (Vector3 point) => Quaternion.Inverse(rotation) * (point - position);
	}

	public class Camera : Behaviour {
	}

	public class Material {
		public Color color;
	}

	/// <summary>A Behaviour here, for its enabled flag.</summary>
	public class MeshRenderer : Behaviour {
		public Material[] materials = new Material[0];
	}

	public class Rigidbody : Component {
		/// <summary>What AddForceAtPosition gave in the last frame, torque about the body's position.</summary>
		public Vector3 force, torque;

		public void AddForceAtPosition (Vector3 force, Vector3 position) {
			this.force += force;
			// Torque is taken about the transform's position here, where Unity turns the body
			// about its centre of mass.
			torque += Vector3.Cross(position - transform.position, force);
		}
	}

	public struct WheelHit {
		public Vector3 point;
	}

	/// <summary>The ground is the plane y = 0.</summary>
	public class WheelCollider : Component {
		public float radius, suspensionDistance;

		public bool GetGroundHit (out WheelHit hit) {
			Vector3 centre = transform.position;
			hit = new WheelHit { point = new Vector3(centre.x, 0, centre.z) };
			return centre.y <= radius + suspensionDistance;
		}
	}

	public enum KeyCode { C }

	public static class Input {
		internal static KeyCode[] keysDown = new KeyCode[0];
		public static bool GetKeyDown (KeyCode key) => Array.IndexOf(keysDown, key) >= 0;
	}

	public static class Time {
		public static float deltaTime, timeScale = 1;
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine(message);
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for the run here, where Unity keeps PlayerPrefs on disk
		/// between runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt (string key, int value) => ints[key] = value;
		public static int GetInt (string key) => ints.GetValueOrDefault(key);
		public static bool HasKey (string key) => ints.ContainsKey(key);
	}

	public static class Application {
		public static int loadedLevel;

		public static void LoadLevel (int index) {
			// The scene empties at once and nothing survives, where Unity swaps scenes later in
			// the frame and keeps objects marked DontDestroyOnLoad.
			GameObject.scene.Clear();
			loadedLevel = index;
		}

		/// <summary>
		/// For the host: runs one frame of the given length with those keys pressed in it. Start
		/// once, then FixedUpdate, then Update, on each enabled behaviour in the scene as the frame
		/// begins.
		/// </summary>
		public static void RunFrame (float length, params KeyCode[] keysDown) {
			Input.keysDown = keysDown;
			Time.deltaTime = length * Time.timeScale;
			List<Component> components = GameObject.scene.SelectMany(o => o.components).ToList();
			foreach (Rigidbody body in components.OfType<Rigidbody>()) {
				body.force = body.torque = new Vector3();
			}
			List<MonoBehaviour> behaviours = components.OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled && !b.started)) {
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			// Here FixedUpdate runs exactly once a frame and Awake and OnEnable are never called.
			// Unity runs FixedUpdate on its own fixed step, zero or more times a frame.
			foreach (string step in new[] { "FixedUpdate", "Update" }) {
				foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled && b.started)) {
					Call(behaviour, step);
				}
			}
			Input.keysDown = new KeyCode[0];
		}

		internal static void Call (Component component, string methodName) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			method?.Invoke(component, null);
		}
	}
}
