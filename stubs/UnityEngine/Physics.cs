// Stand-in for the Unity engine: holds only what the scripts and a host need.
// Physics: box colliders as axis-aligned boxes at the object's position, raycasts, rigidbody
// velocity and the trigger messages, run by the host's fixed step.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }

		internal virtual (Vector3 min, Vector3 max) Bounds => (transform.position, transform.position);
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		internal override (Vector3 min, Vector3 max) Bounds =>
			(transform.position + center - size * 0.5f, transform.position + center + size * 0.5f);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform => collider ? collider.transform : null;
	}

	public static class Physics
	{
		public const int IgnoreRaycastLayer = 1 << 2;
		public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) =>
			Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers, QueryTriggerInteraction.UseGlobal);

		// The nearest active collider on the masked layers; one the ray starts inside is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
		{
			hitInfo = default;
			Vector3 d = direction.normalized;
			if (d.magnitude == 0f)
				return false;
			float nearest = maxDistance;
			foreach (Collider c in Colliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0 || (c.isTrigger && queryTriggerInteraction == QueryTriggerInteraction.Ignore))
					continue;
				if (Enter(origin, d, c.Bounds) is float t && t <= nearest)
				{
					nearest = t;
					hitInfo = new RaycastHit { collider = c };
				}
			}
			return hitInfo.collider;
		}

		static float? Enter(Vector3 o, Vector3 d, (Vector3 min, Vector3 max) box)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z };
			float[] mins = { box.min.x, box.min.y, box.min.z }, maxs = { box.max.x, box.max.y, box.max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-7f)
				{
					if (os[i] < mins[i] || os[i] > maxs[i])
						return null;
					continue;
				}
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far && near >= 0f ? near : null;
		}

		static List<Collider> Colliders() =>
			Host.Components<Collider>().Where(c => c.enabled).ToList();

		static bool Overlap((Vector3 min, Vector3 max) a, (Vector3 min, Vector3 max) b) =>
			a.min.x <= b.max.x && b.min.x <= a.max.x && a.min.y <= b.max.y && b.min.y <= a.max.y && a.min.z <= b.max.z && b.min.z <= a.max.z;

		// One fixed step: rigidbodies move by their velocity, then overlapping pairs where one is a
		// trigger get OnTriggerEnter once on entering and OnTriggerStay while inside, on both objects.
		internal static void Step(float dt)
		{
			foreach (Rigidbody body in Host.Components<Rigidbody>())
				body.transform.position += body.velocity * dt;

			List<Collider> colliders = Colliders();
			var now = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && Overlap(a.Bounds, b.Bounds))
						now.Add((a, b));
				}
			foreach ((Collider a, Collider b) in now)
			{
				if (!touching.Contains((a, b)))
				{
					Host.SendTrigger(a, b, "OnTriggerEnter");
					Host.SendTrigger(b, a, "OnTriggerEnter");
				}
				Host.SendTrigger(a, b, "OnTriggerStay");
				Host.SendTrigger(b, a, "OnTriggerStay");
			}
			touching = new HashSet<(Collider, Collider)>(now);
		}

		internal static void Reset() => touching.Clear();
	}
}
