// Stand-in for the Unity engine: 2D physics queries against circle colliders, and rigidbodies, written from the game's calls.
using System.Linq;

namespace UnityEngine
{
	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
	}

	public class Collider2D : Component
	{
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal Vector2 center => transform.position;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public static implicit operator bool(RaycastHit2D hit) => hit.collider;
	}

	public static class Physics2D
	{
		static CircleCollider2D[] Colliders(int layerMask) =>
			Object.FindObjectsOfType<CircleCollider2D>().Where(c => (layerMask & 1 << c.gameObject.layer) != 0).ToArray();

		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
			Colliders(layerMask).FirstOrDefault(c => (c.center - point).magnitude <= radius + c.radius);

		// A hit where the segment from origin along direction, distance long, comes within a collider's radius.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			var d = direction / direction.magnitude;
			// Colliders are tried in list order and the first one within reach is returned, not
			// the nearest as in Unity, and the hit carries only its collider.
			foreach (var c in Colliders(layerMask))
			{
				var m = c.center - origin;
				float along = System.Math.Clamp(m.x * d.x + m.y * d.y, 0, distance);
				if ((origin + d * along - c.center).magnitude <= c.radius)
					return new RaycastHit2D { collider = c };
			}
			return new RaycastHit2D();
		}
	}

	public class Rigidbody2D : Component
	{
		const float step = 1 / 60f;
		public Vector2 velocity;
		public float angularVelocity, mass = 1, drag;
		Vector2 force;

		public void AddRelativeForce(Vector2 relativeForce) => force += (Vector2)(transform.rotation * relativeForce);

		internal void Step()
		{
			velocity = (velocity + force / mass * step) / (1 + drag * step);
			force = new Vector2();
			transform.position += (Vector3)(velocity * step);
			transform.rotation = Quaternion.AngleAxis(angularVelocity * step, Vector3.forward) * transform.rotation;
		}
	}
}
