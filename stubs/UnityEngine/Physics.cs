// A plain stand-in for the Unity engine's physics: colliders are axis-aligned boxes, rays meet
// the nearest box, a CharacterController lands on solid boxes below it, and the physics step
// sends the trigger messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum CollisionFlags { None = 0, CollidedBelow = 4 }

	public abstract class Collider : Component
	{
		public bool isTrigger;
		internal abstract Vector3 halfSize { get; }
		internal Vector3 min { get { return transform.position - halfSize; } }
		internal Vector3 max { get { return transform.position + halfSize; } }
	}

	// A box of the object's position and scale.
	public class BoxCollider : Collider
	{
		internal override Vector3 halfSize { get { return transform.localScale / 2; } }
	}

	public class CharacterController : Collider
	{
		public float height = 2;
		public float radius = 0.5f;
		internal override Vector3 halfSize { get { return new Vector3(radius, height / 2, radius); } }

		// Moves freely, but a downward move stops on the top of a solid box under the controller.
		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 end = transform.position + motion;
			float bottom = transform.position.y - height / 2;
			float? floor = null;
			if (motion.y < 0)
				foreach (var box in Engine.Components<BoxCollider>().Where(b => !b.isTrigger))
				{
					float top = box.max.y;
					bool under = Math.Abs(end.x - box.transform.position.x) < radius + box.halfSize.x && Math.Abs(end.z - box.transform.position.z) < radius + box.halfSize.z;
					if (under && bottom >= top - 1e-4f && end.y - height / 2 < top && (floor == null || top > floor))
						floor = top;
				}
			if (floor != null)
				end.y = floor.Value + height / 2;
			transform.position = end;
			return floor == null ? CollisionFlags.None : CollisionFlags.CollidedBelow;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction / direction.magnitude;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		internal static readonly HashSet<(Collider trigger, Collider other)> contacts = new HashSet<(Collider, Collider)>();

		// The nearest box met within the distance, triggers included, but not one the ray starts in.
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z }, direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			foreach (var box in Engine.Components<BoxCollider>())
			{
				float[] low = { box.min.x, box.min.y, box.min.z }, high = { box.max.x, box.max.y, box.max.z };
				float enter = float.MinValue, leave = float.MaxValue;
				for (int axis = 0; axis < 3; axis++)
				{
					if (direction[axis] == 0)
					{
						if (origin[axis] < low[axis] || origin[axis] > high[axis])
							leave = float.MinValue;
						continue;
					}
					float t1 = (low[axis] - origin[axis]) / direction[axis], t2 = (high[axis] - origin[axis]) / direction[axis];
					enter = Math.Max(enter, Math.Min(t1, t2));
					leave = Math.Min(leave, Math.Max(t1, t2));
				}
				if (enter >= 0 && enter <= leave && enter <= distance && enter < hit.distance)
					hit = new RaycastHit { collider = box, distance = enter };
			}
			return hit.collider != null;
		}

		static bool Overlap(Collider a, Collider b)
		{
			return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y && a.min.z < b.max.z && b.min.z < a.max.z;
		}

		// Trigger messages go to the behaviours of both objects while a trigger box overlaps a
		// collider that moves (a CharacterController or one with a Rigidbody).
		internal static void Step()
		{
			var colliders = Engine.Components<Collider>().ToList();
			var now = new HashSet<(Collider, Collider)>(
				from trigger in colliders where trigger.isTrigger
				from other in colliders where other != trigger && (other is CharacterController || other.rigidbody) && Overlap(trigger, other)
				select (trigger, other));
			foreach (var pair in now)
				Tell(pair, contacts.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (var pair in contacts.Where(p => !now.Contains(p)).ToList())
				Tell(pair, "OnTriggerExit");
			contacts.Clear();
			contacts.UnionWith(now);
		}

		static void Tell((Collider trigger, Collider other) pair, string message)
		{
			foreach (var b in pair.trigger.gameObject.components.OfType<MonoBehaviour>().ToList())
				Engine.Send(b, message, pair.other);
			foreach (var b in pair.other.gameObject.components.OfType<MonoBehaviour>().ToList())
				Engine.Send(b, message, pair.trigger);
		}
	}
}
