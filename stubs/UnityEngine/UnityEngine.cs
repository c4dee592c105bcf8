// Stand-in for the Unity engine's scripting API: only the members that the game's scripts and
// example/ call, kept plain. Unity itself can't run here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;

		// Active in the scene: this object and every parent are active.
		public bool active {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.active); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		internal IEnumerable<MonoBehaviour> Scripts () {
			return components.OfType<MonoBehaviour> ();
		}

		// Calls the method, public or not, on each script of this object, as the engine delivers
		// a trigger or a button's click.
		public void SendMessage (string methodName, object value = null) {
			// Unity's default RequireReceiver option logs an error when no script has the method;
			// this stub passes over such scripts silently.
			foreach (MonoBehaviour script in Scripts ())
				script.Call (methodName, value);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			// An undefined tag gives null here, while Unity throws for it.
			return Engine.objects.Find (o => o.tag == tag && o.active);
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		// The engine's log, not the screen.
		public static void print (object message) {
			Console.Error.WriteLine (message);
		}

		public void StartCoroutine (string methodName) {
			Engine.Resume ((System.Collections.IEnumerator) GetType ().GetMethod (methodName, Any).Invoke (this, null));
		}

		internal void Call (string methodName, object value) {
			MethodInfo method = GetType ().GetMethod (methodName, Any);
			if (method != null)
				method.Invoke (this, value == null ? null : new[] { value });
		}
	}

	public class Transform : Component {
		Vector3 place;
		/// <summary>
		/// Here rotation is a plain field that neither turns the children nor combines with the
		/// parent's, unlike Unity's world rotation.
		/// </summary>
		public Quaternion rotation = new Quaternion (0, 0, 0, 1);
		public Transform parent { get; private set; }
		readonly List<Transform> children = new List<Transform> ();

		// World position; the children move with it.
		public Vector3 position {
			get { return place; }
			set {
				Vector3 move = value - place;
				place = value;
				foreach (Transform child in children)
					child.position = child.position + move;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) {
			return children [index];
		}

		/// <summary>
		/// Unlike Unity, this stub does not take the object out of a former parent's children, and
		/// a null parent throws here, while Unity accepts null to detach.
		/// </summary>
		public void SetParent (Transform parent) {
			this.parent = parent;
			parent.children.Add (this);
		}

		// Turns forward (+z) to the target, world up +y: a turn about y, then a tilt about x.
		public void LookAt (Transform target) {
			Vector3 to = target.position - place;
			double yaw = Math.Atan2 (to.x, to.z) / 2;
			double tilt = Math.Atan2 (-to.y, Math.Sqrt (to.x * to.x + to.z * to.z)) / 2;
			rotation = new Quaternion ((float) (Math.Cos (yaw) * Math.Sin (tilt)), (float) (Math.Sin (yaw) * Math.Cos (tilt)),
				(float) (-Math.Sin (yaw) * Math.Sin (tilt)), (float) (Math.Cos (yaw) * Math.Cos (tilt)));
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString () {
			return Engine.Show (x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public override string ToString () {
			return Engine.Show (x, y, z, w);
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
	}

	public class AudioClip {
		public readonly string name;

		public AudioClip (string name) {
			this.name = name;
		}
	}

	public class AudioSource : Component {
		// The speakers.
		public void PlayOneShot (AudioClip clip, float volumeScale) {
			// volumeScale is ignored, unlike Unity, which scales the clip's loudness by it.
			Console.WriteLine ("sound " + clip.name);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		internal float waited;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Mathf {
		public static int FloorToInt (float f) {
			return (int) Math.Floor (f);
		}
	}

	// Kept in memory for the run; an unset key reads 0.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return ints.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			ints [key] = value;
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// Loads once the click or frame that asked for it has ended.
		public static void LoadLevel (int index) {
			Engine.pending = index;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}
}
