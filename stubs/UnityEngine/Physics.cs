// Stand-in for the Unity engine, which these machines lack: plain physics on axis-aligned boxes, raycasts,
// trigger and collision messages, rigidbody motion and the character controller on the ground plane y = 0.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Boxes stay axis-aligned and ignore rotation here, unlike Unity's colliders.
	/// </summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for(int axis = 0; axis < 3; axis++)
			{
				float low = (transform.position[axis] - size[axis] / 2 - ray.origin[axis]) / ray.direction[axis];
				float high = (transform.position[axis] + size[axis] / 2 - ray.origin[axis]) / ray.direction[axis];
				if(float.IsNaN(low) || float.IsNaN(high))
					return false;
				near = Math.Max(near, Math.Min(low, high));
				far = Math.Min(far, Math.Max(low, high));
			}
			if(near < 0 || near > far || near > maxDistance)
				return false;
			hitInfo = new RaycastHit { point = ray.origin + ray.direction * near, distance = near, collider = this };
			return true;
		}

		internal bool Overlaps(Collider other)
		{
			for(int axis = 0; axis < 3; axis++)
				if(Math.Abs(transform.position[axis] - other.transform.position[axis]) >= (size[axis] + other.size[axis]) / 2)
					return false;
			return true;
		}
	}

	public class CharacterController : Collider
	{
		/// <summary>
		/// Grounded means y at or below 0 here. In Unity it depends on the last Move touching
		/// something below.
		/// </summary>
		public bool isGrounded => transform.position.y <= 0;

		/// <summary>
		/// Move only keeps the character at or above y = 0 and passes through colliders, unlike
		/// Unity, which stops at them.
		/// </summary>
		public void Move(Vector3 motion)
		{
			var position = transform.position + motion;
			position.y = Math.Max(position.y, 0);
			transform.position = position;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce(Vector3 force) => velocity = velocity + force * 0.02f;
	}

	public class Collision
	{
		public GameObject gameObject;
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
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform => collider.transform;
	}

	public static class Physics
	{
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			hitInfo = default;
			foreach(var collider in Engine.All<Collider>())
				if(collider.Raycast(ray, out var hit, maxDistance))
				{
					hitInfo = hit;
					maxDistance = hit.distance;
				}
			return hitInfo.collider != null;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) => Raycast(new Ray(origin, direction), out hitInfo);

		internal static void Step()
		{
			foreach(var body in Engine.All<Rigidbody>())
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			var colliders = Engine.All<Collider>();
			var now = new HashSet<(Collider, Collider)>();
			for(int i = 0; i < colliders.Count; i++)
				for(int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if(a.gameObject == b.gameObject || !a.Overlaps(b))
						continue;
					now.Add((a, b));
					bool entered = !touching.Contains((a, b));
					if(a.isTrigger || b.isTrigger)
					{
						if(entered)
							Both(a, b, "OnTriggerEnter");
						Both(a, b, "OnTriggerStay");
					}
					else if(entered && (a.rigidbody != null || b.rigidbody != null))
					{
						// Only OnCollisionEnter is sent here; there is no stay or exit message as
						// in Unity.
						a.SendMessage("OnCollisionEnter", new Collision { gameObject = b.gameObject });
						b.SendMessage("OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
			foreach(var (a, b) in touching)
				if(!now.Contains((a, b)) && (a.isTrigger || b.isTrigger) && Engine.objects.Contains(a.gameObject) && Engine.objects.Contains(b.gameObject))
					Both(a, b, "OnTriggerExit");
			touching = now;
		}

		static void Both(Collider a, Collider b, string message)
		{
			a.SendMessage(message, b);
			b.SendMessage(message, a);
		}
	}
}
