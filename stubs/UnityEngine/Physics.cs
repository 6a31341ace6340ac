// Stand-in for the Unity engine (not Unity's code): box colliders, rigidbodies, trigger and
// collision events and raycasts. Boxes keep to the world's axes.
using System.Collections.Generic;
using System.Linq;
using static System.MathF;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Collider : Component
	{
		public bool isTrigger;

		/// <summary>The Rigidbody on this object or the nearest parent, which takes its events too.</summary>
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (var t = transform; t is not null; t = t.parent)
					if (t.rigidbody)
						return t.rigidbody;
				return null;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = new Vector3(1, 1, 1);
		internal Vector3 Min => transform.position + center - size * 0.5f;
		internal Vector3 Max => transform.position + center + size * 0.5f;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		internal bool resting;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			velocity = velocity + force;
			resting = false;
		}
	}

	public class Collision
	{
		public Collider collider;
	}

	public static class Physics
	{
		internal static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

		static List<BoxCollider> Colliders() => Engine.Live().SelectMany(g => g.components.OfType<BoxCollider>()).ToList();

		static bool Overlap(BoxCollider a, BoxCollider b) =>
			a.Min.x <= b.Max.x && b.Min.x <= a.Max.x && a.Min.y <= b.Max.y && b.Min.y <= a.Max.y && a.Min.z <= b.Max.z && b.Min.z <= a.Max.z;

		/// <summary>The nearest collider that the ray enters; one that holds the ray's origin is passed over.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit) => Cast(ray, float.MaxValue, null, false, out hit);

		static bool Cast(Ray ray, float length, Rigidbody skip, bool solidOnly, out RaycastHit hit)
		{
			hit = new RaycastHit { distance = length };
			foreach (var c in Colliders())
			{
				if ((skip != null && c.attachedRigidbody == skip) || (solidOnly && c.isTrigger))
					continue;
				float near = float.MinValue, far = float.MaxValue;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] lo = { c.Min.x, c.Min.y, c.Min.z }, hi = { c.Max.x, c.Max.y, c.Max.z };
				for (int i = 0; i < 3; i++)
				{
					if (d[i] == 0)
					{
						if (o[i] < lo[i] || o[i] > hi[i])
							far = -1;
						continue;
					}
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					near = Max(near, Min(t1, t2));
					far = Min(far, Max(t1, t2));
				}
				if (near >= 0 && near <= far && near < hit.distance)
					hit = new RaycastHit { collider = c, distance = near, point = ray.origin + ray.direction * near };
			}
			return hit.collider != null;
		}

		/// <summary>
		/// Moves the bodies, stopping a body at the first solid collider on its way so that nothing
		/// passes through another between two frames, then sends the events of the pairs that
		/// began to overlap.
		/// </summary>
		internal static void Step(float dt)
		{
			foreach (var body in Engine.Live().Select(g => g.rigidbody).Where(r => r && !r.resting).ToList())
			{
				if (body.useGravity)
					body.velocity = body.velocity + new Vector3(0, -9.81f, 0) * dt;
				var move = body.velocity * dt;
				var from = body.transform.position;
				body.transform.position = move.magnitude > 0 && Cast(new Ray(from, move), move.magnitude, body, true, out var hit) ? hit.point : from + move;
			}
			var colliders = Colliders();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					BoxCollider a = colliders[i], b = colliders[j];
					Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					if ((!ra && !rb) || ra == rb || !Overlap(a, b))
						continue;
					now.Add((a, b));
					if (touching.Contains((a, b)))
						continue;
					if (a.isTrigger || b.isTrigger)
					{
						Send(a, "OnTriggerEnter", b);
						Send(b, "OnTriggerEnter", a);
						continue;
					}
					foreach (var (body, other) in new[] { (ra, b), (rb, a) })
						if (body)
						{
							body.velocity = Vector3.zero;
							body.resting = true;
							Engine.Send(body.gameObject, "OnCollisionEnter", new Collision { collider = other });
						}
				}
			touching = now;
		}

		// To the collider's own object first, then to the parent that holds its Rigidbody.
		static void Send(Collider c, string message, Collider other)
		{
			Engine.Send(c.gameObject, message, other);
			var holder = c.attachedRigidbody;
			if (holder && holder.gameObject != c.gameObject)
				Engine.Send(holder.gameObject, message, other);
		}
	}
}
