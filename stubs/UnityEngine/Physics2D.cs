// Stand-in for the engine's 2D physics types. Physics itself is the host's: nothing moves by
// velocity, and Host.Touch delivers the contacts.
namespace UnityEngine {

	public class Rigidbody2D : Component {

		public Vector2 velocity;
	}

	public class Collider2D : Behaviour {

		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D {
	}

	public class Collision2D {

		public GameObject gameObject;

		internal Collision2D (GameObject other) {
			gameObject = other;
		}

		public Transform transform {
			get { return gameObject.transform; }
		}
	}
}
