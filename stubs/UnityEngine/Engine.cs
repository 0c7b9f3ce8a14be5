// Stand-in for the Unity engine (UnityEngine), which can't run here: a plain replacement with only
// the members that the scripts in src/ use, plus Host, which plays the engine's own frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		bool destroyed;

		// Unity lets an object stand for "it exists" in a condition, as in if(!handler).
		public static implicit operator bool (Object obj) {
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		public static void Destroy (Object obj) {
			obj.destroyed = true;
		}

		public static Object FindObjectOfType (Type type) {
			return GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
		internal bool awoken, started;

		// Unity calls Awake, Start, Update and LateUpdate by name, private ones too.
		internal void Send (string message) {
			for(Type type = GetType(); type != typeof(Behaviour); type = type.BaseType){
				MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if(method != null){
					((Action)method.CreateDelegate(typeof(Action), this))();
					return;
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		internal static List<IEnumerator> waiting = new List<IEnumerator>();

		// Runs the coroutine to its first yield; the rest goes on at the end of the frame.
		public void StartCoroutine (IEnumerator routine) {
			if(routine.MoveNext()){
				waiting.Add(routine);
			}
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string name;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);
		}
	}

	// There is no parent hierarchy: local and world values are the same.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localEulerAngles {
			get { return eulerAngles; }
			set { eulerAngles = value; }
		}

		// Turns in the object's own axes.
		public void Rotate (float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		// Moves along the object's own axes.
		public void Translate (Vector3 translation) {
			position += rotation * translation;
		}

		// Faces the target with the world's up kept up.
		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			float pitch = -(float)Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
			float yaw = (float)Math.Atan2(d.x, d.z);
			rotation = Quaternion.Euler(pitch * Mathf.Rad2Deg, yaw * Mathf.Rad2Deg, 0);
		}
	}

	/// <summary>
	/// The host's part of the engine: a frame calls, on each enabled component of an active object,
	/// Awake and Start the first time, then Update, then LateUpdate, then resumes the coroutines
	/// waiting for the end of the frame.
	/// </summary>
	public static class Host {
		public static void Frame (float deltaTime, params Touch[] touches) {
			Time.deltaTime = deltaTime * Time.timeScale;
			Input.touches = touches;
			foreach(Behaviour b in Live().Where(b => !b.awoken)){
				b.awoken = true;
				b.Send("Awake");
			}
			foreach(Behaviour b in Live().Where(b => !b.started)){
				b.started = true;
				b.Send("Start");
			}
			foreach(string message in new[] { "Update", "LateUpdate" }){
				foreach(Behaviour b in Live()){
					if(b.enabled && b.gameObject.activeSelf && GameObject.scene.Contains(b.gameObject)){
						b.Send(message);
					}
				}
			}
			List<IEnumerator> resumed = MonoBehaviour.waiting;
			MonoBehaviour.waiting = new List<IEnumerator>();
			foreach(IEnumerator routine in resumed){
				if(routine.MoveNext()){
					MonoBehaviour.waiting.Add(routine);
				}
			}
			Input.touches = new Touch[0];
		}

		/// <summary>
		/// A fresh start of the app: no scene objects, saved values, coroutines or loaded ads.
		/// </summary>
		public static void Reset () {
			GameObject.scene.Clear();
			MonoBehaviour.waiting.Clear();
			PlayerPrefs.values.Clear();
			Application.loadedLevel = 0;
			Time.timeScale = 1;
			admob.Admob.instance = null;
			StartApp.StartAppWrapper.ready = false;
			Heyzap.HZIncentivizedAd.Reset();
		}

		static List<Behaviour> Live () {
			return GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<Behaviour>().Where(b => b.enabled).ToList();
		}
	}

	public static partial class Application {
		public static int loadedLevel { get; internal set; }

		// Ends the current scene, calling OnDestroy on what was awoken; the host then builds scene
		// index.
		public static void LoadLevel (int index) {
			Debug.Log("LoadLevel(" + index + ")");
			foreach(Behaviour b in GameObject.scene.SelectMany(g => g.components).OfType<Behaviour>().Where(b => b.awoken).ToList()){
				b.Send("OnDestroy");
			}
			GameObject.scene.Clear();
			loadedLevel = index;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum TouchPhase {
		Began,
		Moved,
		Ended,
	}

	public struct Touch {
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index) {
			return touches[index];
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt (string key) { return Get(key, 0); }
		public static float GetFloat (string key) { return Get(key, 0f); }
		public static string GetString (string key) { return Get(key, ""); }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetFloat (string key, float value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }

		public static bool HasKey (string key) {
			return values.ContainsKey(key);
		}

		static T Get<T> (string key, T missing) {
			object value;
			return values.TryGetValue(key, out value) && value is T ? (T)value : missing;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();

		public static int Range (int min, int max) {
			return generator.Next(min, max);
		}
	}

	public class WaitForEndOfFrame {
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
	}

	public class BoxCollider : Component {
		public bool enabled = true;
	}

	public struct JointMotor2D {
		public float motorSpeed;
		public float maxMotorTorque;
	}

	// A joint anchored to the world: each frame its object turns about z by motorSpeed degrees a
	// second.
	public class WheelJoint2D : Behaviour {
		public JointMotor2D motor;

		void Update () {
			transform.Rotate(0, 0, motor.motorSpeed * Time.deltaTime);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}
}
