// Stand-in for the engine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): only what the game's scripts call. Host runs the scene they live in.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {

		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) {
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		internal Object Clone () {
			return (Object)MemberwiseClone ();
		}

		public static T Instantiate<T> (T original) where T : Object {
			return (T)Host.Copy (original, null);
		}

		/// <summary>
		/// The rotation is ignored here, whereas Unity applies it to the copy.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			return (T)Host.Copy (original, position);
		}

		public static void Destroy (Object obj) {
			Destroy (obj, 0);
		}

		public static void Destroy (Object obj, float t) {
			Host.destroys.Add ((obj, Host.now + t));
		}
	}

	public class GameObject : Object {

		/// <summary>
		/// Any tag is accepted here, whereas Unity throws for a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool activeSelf = true, prefab;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool isPrefab {
			get { return prefab || (transform.parent != null && transform.parent.gameObject.isPrefab); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
			if (value) {
				Host.Wake (this);
			} else {
				Host.Prune ();
			}
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		/// <summary>
		/// Only the whole name is matched; Unity also reads "/" as a path through the hierarchy.
		/// </summary>
		public static GameObject Find (string name) {
			return Host.Live ().FirstOrDefault (go => go.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Host.Live ().Where (go => go.tag == tag).ToArray ();
		}
	}

	public class Component : Object {

		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {

		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine) {
			Host.Resume (this, routine);
		}

		public void Invoke (string methodName, float time) {
			StartCoroutine (Delay (methodName, time));
		}

		IEnumerator Delay (string methodName, float time) {
			yield return new WaitForSeconds (time);
			Host.Send (this, methodName);
		}
	}

	public class Transform : Component, IEnumerable {

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 position {
			// The parent's scale and rotation are ignored here, whereas Unity applies both to
			// localPosition.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
				position = world;
			}
		}

		public void Translate (float x, float y, float z) {
			localPosition = localPosition + new Vector3 (x, y, z);
		}

		public IEnumerator GetEnumerator () {
			return children.ToList ().GetEnumerator ();
		}
	}
}
