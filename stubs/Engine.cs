// A plain stand-in for the Unity engine, not the engine: the objects, components, input and frame
// that the scripts use, run by a host (the example, the tests). Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/** A live copy of the whole object at position; references inside the original point into the copy */
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject o = (GameObject)original;
			var map = new Dictionary<Object, Object> ();
			Copy (o, map);
			foreach (Object c in map.Values) {
				for (Type t = c.GetType (); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue (c) is Object v && map.TryGetValue (v, out Object w))
							f.SetValue (c, w);
				if (c is Transform tr) {
					tr.children = tr.children.ConvertAll (x => (Transform)map[x]);
					tr.position += position - o.transform.position;
				}
				if (c is GameObject g) Engine.objects.Add (g);
			}
			GameObject copy = (GameObject)map[o];
			copy.name += "(Clone)";
			copy.transform.parentTransform = null;
			copy.transform.rotation = rotation;
			foreach (Object c in map.Values) Engine.Call (c, "Awake");
			return copy;
		}

		static void Copy (GameObject o, Dictionary<Object, Object> map) {
			var g = (GameObject)o.MemberwiseClone ();
			map[o] = g;
			g.components = new List<Component> ();
			foreach (Component c in o.components) {
				var k = (Component)c.MemberwiseClone ();
				if (k is MonoBehaviour m) m.started = false;
				map[c] = k;
				g.components.Add (k);
			}
			foreach (Transform child in o.transform) Copy (child.gameObject, map);
		}

		/** The object and its children leave the scene at the end of the frame */
		public static void Destroy (Object o) {
			if (o != null) Engine.doomed.Add ((GameObject)o);
		}

		public static Object[] FindObjectsOfType (Type type) {
			Component[] found = Engine.objects.SelectMany (o => o.components).Where (type.IsInstanceOfType).ToArray ();
			Array a = Array.CreateInstance (type, found.Length);
			Array.Copy (found, a, found.Length);
			return (Object[])a;
		}
	}

	public sealed class GameObject : Object {
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		/** A Transform subclass takes the place of the object's transform */
		public T AddComponent<T> () where T : Component, new () {
			T c = new T { gameObject = this };
			if (c is Transform t) {
				components.Remove (transform);
				transform = t;
			}
			components.Add (c);
			Engine.Call (c, "Awake");
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.name == name);
		}

		/** Calls the method of that name, private or not, on every script of the object */
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour> ().ToList ()) Engine.Call (m, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		public T[] GetComponentsInChildren<T> () where T : Component {
			var all = gameObject.components.OfType<T> ().ToList ();
			foreach (Transform child in transform) all.AddRange (child.GetComponentsInChildren<T> ());
			return all.ToArray ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Renderer : Behaviour {
	}

	/** Positions are world positions: a parent does not carry its children */
	public class Transform : Component, IEnumerable {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal List<Transform> children = new List<Transform> ();
		internal Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				parentTransform?.children.Add (this);
			}
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation.eulerAngles = value; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) {
			return children[index];
		}

		public void LookAt (Vector3 worldPosition) {
			rotation = Quaternion.LookRotation (worldPosition - position);
		}

		public IEnumerator GetEnumerator () {
			return children.ToList ().GetEnumerator ();
		}
	}

	public class RectTransform : Transform {
	}

	public class SerializeField : Attribute {
	}

	public class HideInInspector : Attribute {
	}

	public class ExecuteInEditMode : Attribute {
	}

	public enum KeyCode {
		LeftShift,
		LeftControl
	}

	/** What the next frame sees, set by the host and cleared after the frame */
	public static class Input {
		public static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static bool[] down = new bool[3], up = new bool[3];
		public static float scroll;
		public static Vector3 mousePosition = new Vector3 (Screen.width / 2, Screen.height / 2, 0);

		public static bool GetKeyDown (KeyCode key) { return keys.Contains (key); }
		public static bool GetMouseButtonDown (int button) { return down[button]; }
		public static bool GetMouseButtonUp (int button) { return up[button]; }

		public static float GetAxis (string axisName) {
			return axisName == "Mouse ScrollWheel" ? scroll : 0;
		}
	}

	public static class Time {
		public static float deltaTime = 1 / 60f;
	}

	public static class Screen {
		public static int width = 800, height = 600;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		public static string loadedLevelName = "";
		internal static string next;

		/** The scene ends at the end of the frame */
		public static void LoadLevel (string name) {
			next = name;
		}
	}

	/** The engine's loop: the host builds a scene and runs its frames */
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<GameObject> doomed = new List<GameObject> ();
		public static GameObject mouseOver, mouseUp;

		/** Takes the object out of the scene: it is only copied from */
		public static void Prefab (GameObject g) {
			Remove (g.transform);
		}

		static void Remove (Transform t) {
			objects.Remove (t.gameObject);
			foreach (Transform c in t) Remove (c);
		}

		/** Ends the scene and clears the input */
		public static void Clear () {
			objects.Clear ();
			doomed.Clear ();
			Physics.touching.Clear ();
			Application.next = null;
			ClearInput ();
		}

		static void ClearInput () {
			Input.keys.Clear ();
			Input.down = new bool[3];
			Input.up = new bool[3];
			Input.scroll = 0;
			mouseOver = mouseUp = null;
		}

		/** Runs one frame; true when it loaded a level, whose name is Application.loadedLevelName */
		public static bool Frame () {
			Physics.Step ();
			mouseOver?.SendMessage ("OnMouseOver");
			mouseUp?.SendMessage ("OnMouseUp");
			var scripts = objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour s in scripts)
				if (!s.started) {
					s.started = true;
					Call (s, "Start");
				}
			foreach (MonoBehaviour s in scripts)
				if (s.enabled) Call (s, "Update");
			foreach (GameObject g in doomed) {
				g.transform.parent = null;
				Remove (g.transform);
			}
			doomed.Clear ();
			ClearInput ();
			if (Application.next == null) return false;
			Application.loadedLevelName = Application.next;
			Clear ();
			return true;
		}

		internal static void Call (object target, string method, object value = null) {
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try {
				m.Invoke (target, m.GetParameters ().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException.GetType ().Name + " in " + target.GetType ().Name + "." + method + ": " + e.InnerException.Message);
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
	}

	public class Button : Behaviour {
	}
}
