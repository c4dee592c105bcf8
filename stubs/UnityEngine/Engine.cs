// Stand-in for the engine's own loop, which is not scripting API: the build's scene list, loading
// a scene, frames, and delivering a click or a trigger.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		// One builder per build index.
		public static readonly List<Action> scenes = new List<Action> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<IEnumerator> coroutines = new List<IEnumerator> ();
		internal static int pending = -1;

		// Drops the old scene and its coroutines, builds the new one and starts its active scripts.
		public static void Load (int index) {
			pending = -1;
			objects.Clear ();
			coroutines.Clear ();
			Application.loadedLevel = index;
			scenes [index] ();
			StartScripts ();
		}

		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			// Coroutines started during this frame wait for the next one.
			List<IEnumerator> due = coroutines.ToList ();
			StartScripts ();
			foreach (MonoBehaviour script in Running ())
				script.Call ("Update", null);
			foreach (IEnumerator routine in due) {
				WaitForSeconds wait = (WaitForSeconds) routine.Current;
				wait.waited += Time.deltaTime;
				if (wait.waited >= wait.seconds) {
					coroutines.Remove (routine);
					Resume (routine);
				}
			}
			LoadPending ();
		}

		// A button's click or a trigger, sent to the scripts of one object.
		public static void Send (GameObject target, string methodName, object value = null) {
			target.SendMessage (methodName, value);
			LoadPending ();
		}

		internal static void Resume (IEnumerator routine) {
			if (routine.MoveNext ())
				coroutines.Add (routine);
		}

		// Adding 0 turns -0 into 0, so it shows as 0.00.
		internal static string Show (params float[] values) {
			return "(" + string.Join (", ", values.Select (v => (v + 0f).ToString ("0.00", CultureInfo.InvariantCulture))) + ")";
		}

		static void LoadPending () {
			if (pending >= 0)
				Load (pending);
		}

		static List<MonoBehaviour> Running () {
			return objects.Where (o => o.active).SelectMany (o => o.Scripts ()).Where (s => s.enabled).ToList ();
		}

		static void StartScripts () {
			foreach (MonoBehaviour script in Running ().Where (s => !s.started)) {
				script.started = true;
				script.Call ("Start", null);
			}
		}
	}
}
