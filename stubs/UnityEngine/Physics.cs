// Stand-in for the Unity engine, which is not rebuilt: colliders and bodies that Engine.Frame moves
// and touches.
namespace UnityEngine {

	/// <summary>
	/// A sphere about the object's position; a trigger only reports overlaps.
	/// </summary>
	public class Collider : Component {

		public float radius = 0.5f;
		public bool isTrigger;
	}

	/// <summary>
	/// What a collision hit.
	/// </summary>
	public class Collision {

		public GameObject gameObject { get; internal set; }
	}

	/// <summary>
	/// A body with gravity that is not kinematic falls.
	/// </summary>
	public class Rigidbody : Component {

		public bool useGravity = true;
		public bool isKinematic;
		internal Vector3 velocity;
	}
}
