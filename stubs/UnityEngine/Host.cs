// Stand-in for the engine's player loop, the host's part: the scene's objects, frames (Awake, Start,
// Update), coroutines, delayed destroys, the contacts its physics would deliver, the pointer, keys
// and prefs file. The example and the tests drive it; the game's scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Host {

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double until;
			public int frame;
		}

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<(Object obj, double at)> destroys = new List<(Object, double)> ();
		static List<Routine> routines = new List<Routine> ();
		internal static double now;
		static int frames;

		/// <summary>
		/// Starts afresh, as a new process would: an empty scene and the engine's first state.
		/// </summary>
		public static void Reset () {
			objects.Clear ();
			destroys.Clear ();
			routines.Clear ();
			now = 0;
			Time.timeScale = 1;
			Input.held = false;
			Input.keys.Clear ();
			Application.quit = false;
			PlayerPrefs.values.Clear ();
			PlayerPrefs.file = null;
		}

		public static void MarkPrefab (GameObject go) {
			go.prefab = true;
		}

		public static void LoadPrefs (string file) {
			PlayerPrefs.file = file;
			if (File.Exists (file)) {
				foreach (string line in File.ReadAllLines (file)) {
					string[] kv = line.Split ('=');
					PlayerPrefs.values [kv [0]] = int.Parse (kv [1]);
				}
			}
		}

		public static void Pointer (bool held, float x) {
			Input.held = held;
			Input.mousePosition = new Vector3 (x, 0, 0);
		}

		public static void Key (string name, bool held) {
			if (held) {
				Input.keys.Add (name);
			} else {
				Input.keys.Remove (name);
			}
		}

		public static bool QuitRequested {
			get { return Application.quit; }
		}

		internal static IEnumerable<GameObject> Live () {
			return objects.Where (go => !go.isPrefab && go.activeInHierarchy).ToList ();
		}

		static IEnumerable<GameObject> Hierarchy (GameObject root) {
			return new[] { root }.Concat (root.transform.children.SelectMany (c => Hierarchy (c.gameObject)));
		}

		static List<MonoBehaviour> Behaviours () {
			return Live ().SelectMany (go => go.components.OfType<MonoBehaviour> ()).ToList ();
		}

		/// <summary>
		/// One frame: game time moves by step times timeScale, then Awake and Start for what is new,
		/// Update, the coroutines that are due, and the frame's end.
		/// </summary>
		public static void Frame (float step) {
			// Only Awake, Start, Update and coroutines run here. FixedUpdate and LateUpdate, which
			// Unity also calls each frame, are never sent.
			Time.deltaTime = step * Time.timeScale;
			now += Time.deltaTime;
			frames++;
			Wake (Live ());
			foreach (MonoBehaviour b in Behaviours ()) {
				if (b.enabled && !b.started && b.gameObject.activeInHierarchy) {
					b.started = true;
					Send (b, "Start");
				}
			}
			foreach (MonoBehaviour b in Behaviours ()) {
				if (b.enabled && b.started && b.gameObject.activeInHierarchy) {
					Send (b, "Update");
				}
			}
			foreach (Routine r in routines.ToList ()) {
				if (r.frame < frames && r.until <= now + 1e-6 && routines.Remove (r)) {
					Resume (r.owner, r.body);
				}
			}
			EndOfFrame ();
		}

		/// <summary>
		/// A contact between two objects, as the engine's physics would report it, then the
		/// frame's end.
		/// </summary>
		public static void Touch (GameObject a, GameObject b) {
			bool trigger = new[] { a, b }.Any (go => go.components.OfType<Collider2D> ().Any (c => c.enabled && c.isTrigger));
			Deliver (a, b, trigger);
			Deliver (b, a, trigger);
			EndOfFrame ();
		}

		static void Deliver (GameObject to, GameObject other, bool trigger) {
			// Unity passes the collider actually involved in the contact. Here the other object's
			// first Collider2D is passed.
			object arg = trigger ? (object)other.GetComponent<Collider2D> () : new Collision2D (other);
			foreach (MonoBehaviour b in to.components.OfType<MonoBehaviour> ().ToList ()) {
				Send (b, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", arg);
			}
		}

		internal static void Wake (GameObject root) {
			Wake (Hierarchy (root));
		}

		static void Wake (IEnumerable<GameObject> gos) {
			foreach (MonoBehaviour b in gos.Where (go => !go.isPrefab && go.activeInHierarchy).SelectMany (go => go.components.OfType<MonoBehaviour> ()).ToList ()) {
				if (!b.awoken) {
					b.awoken = true;
					Send (b, "Awake");
				}
			}
		}

		internal static void Send (MonoBehaviour b, string method, params object[] args) {
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				m?.Invoke (b, args);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine ("exception in " + b.GetType ().Name + "." + method + ": " + e.InnerException);
			}
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator body) {
			try {
				if (!body.MoveNext ()) {
					return;
				}
			} catch (Exception e) {
				Console.Error.WriteLine ("exception in a coroutine of " + owner.GetType ().Name + ": " + e);
				return;
			}
			WaitForSeconds wait = body.Current as WaitForSeconds;
			routines.Add (new Routine { owner = owner, body = body, until = now + (wait == null ? 0 : wait.seconds), frame = frames });
		}

		internal static void Prune () {
			routines.RemoveAll (r => !r.owner || !r.owner.gameObject.activeInHierarchy);
		}

		static void EndOfFrame () {
			List<(Object obj, double at)> due = destroys.FindAll (d => d.at <= now + 1e-6);
			destroys.RemoveAll (due.Contains);
			foreach ((Object obj, double at) d in due) {
				GameObject go = (GameObject)d.obj;
				foreach (GameObject g in Hierarchy (go).ToList ()) {
					// Unity sends OnDestroy to the scripts of a destroyed object. This stub sends
					// nothing; it only marks the objects and removes them from the list.
					g.destroyed = true;
					objects.Remove (g);
					g.components.ForEach (c => c.destroyed = true);
				}
				if (go.transform.parent != null) {
					go.transform.parent.children.Remove (go.transform);
				}
			}
			Prune ();
		}

		/// <summary>
		/// Instantiate: copies the whole hierarchy with every component's fields; lists and arrays
		/// become new collections, and references inside the copied hierarchy point at the copies.
		/// </summary>
		internal static Object Copy (Object original, Vector3? position) {
			// Every instance field is copied, public or private, whereas Unity's Instantiate
			// copies only serialized fields.
			GameObject root = (GameObject)original;
			Dictionary<object, object> map = new Dictionary<object, object> (ReferenceEqualityComparer.Instance);
			foreach (GameObject go in Hierarchy (root)) {
				map [go] = go.Clone ();
				go.components.ForEach (c => map [c] = c.Clone ());
			}
			foreach (object copy in map.Values) {
				for (Type t = copy.GetType (); t != null; t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						f.SetValue (copy, Mapped (f.GetValue (copy), map));
					}
				}
			}
			GameObject top = (GameObject)map [root];
			top.name = root.name + "(Clone)";
			top.prefab = false;
			top.transform.parent = null;
			top.transform.position = position ?? root.transform.position;
			foreach (GameObject go in Hierarchy (top)) {
				objects.Add (go);
				go.components.OfType<MonoBehaviour> ().ToList ().ForEach (b => b.awoken = b.started = false);
			}
			Wake (top);
			return top;
		}

		static object Mapped (object value, Dictionary<object, object> map) {
			if (value == null || value is string) {
				return value;
			}
			if (map.TryGetValue (value, out object copy)) {
				return copy;
			}
			if (value is Array array) {
				Array items = (Array)array.Clone ();
				for (int i = 0; i < items.Length; i++) {
					items.SetValue (Mapped (array.GetValue (i), map), i);
				}
				return items;
			}
			if (value is IList list && value.GetType ().IsGenericType) {
				IList items = (IList)Activator.CreateInstance (value.GetType ());
				foreach (object item in list) {
					items.Add (Mapped (item, map));
				}
				return items;
			}
			return value;
		}
	}
}
