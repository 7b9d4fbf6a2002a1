// Stand-in for the Unity engine: plain physics. Colliders take their world bounds from position and scale;
// raycasts hit the nearest collider that is no trigger and that the ray does not start inside; rigidbodies
// integrate forces with drag, with no collision response but one: a rigidbody with gravity then rests on the
// nearest collider straight below its centre (no falling speed is kept; nothing below, it stays where it is);
// triggers get enter / stay / exit.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public abstract class Collider : Component
	{
		public bool isTrigger;

		internal abstract Vector3 ClosestPoint(Vector3 point);

		// distance along the ray to where it enters, or infinity
		internal abstract float Entry(Ray ray);

		/// <summary>
		/// Boxes are compared axis-aligned, from position and scale only, which ignores rotation.
		/// Unity's BoxCollider, by contrast, turns with its transform, and the same holds for
		/// Entry.
		/// </summary>
		internal virtual bool Overlaps(Collider other)
		{
			if (other is SphereCollider) return other.Overlaps(this);
			Vector3 d = transform.position - other.transform.position;
			Vector3 reach = (Size() + other.Size()) / 2;
			return MathF.Abs(d.x) <= reach.x && MathF.Abs(d.y) <= reach.y && MathF.Abs(d.z) <= reach.z;
		}

		internal Vector3 Size()
		{
			Vector3 s = transform.lossyScale;
			return new Vector3(MathF.Abs(s.x), MathF.Abs(s.y), MathF.Abs(s.z));
		}

		internal Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t; t = t.parent)
					if (t.rigidbody) return t.rigidbody;
				return null;
			}
		}
	}

	public class BoxCollider : Collider
	{
		internal override Vector3 ClosestPoint(Vector3 point)
		{
			Vector3 min = transform.position - Size() / 2, max = transform.position + Size() / 2;
			return new Vector3(Math.Clamp(point.x, min.x, max.x), Math.Clamp(point.y, min.y, max.y), Math.Clamp(point.z, min.z, max.z));
		}

		internal override float Entry(Ray ray)
		{
			float near = 0, far = float.PositiveInfinity;
			Vector3 min = transform.position - Size() / 2, max = transform.position + Size() / 2;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
				if (float.IsNaN(a) || float.IsNaN(b)) { a = float.NegativeInfinity; b = float.PositiveInfinity; }
				near = MathF.Max(near, MathF.Min(a, b));
				far = MathF.Min(far, MathF.Max(a, b));
			}
			return near <= far ? near : float.PositiveInfinity;
		}
	}

	public class SphereCollider : Collider
	{
		float radius { get { Vector3 s = Size(); return MathF.Max(s.x, MathF.Max(s.y, s.z)) / 2; } }

		internal override Vector3 ClosestPoint(Vector3 point)
		{
			Vector3 d = point - transform.position;
			return d.magnitude <= radius ? point : transform.position + d.normalized * radius;
		}

		internal override float Entry(Ray ray)
		{
			Vector3 oc = ray.origin - transform.position;
			float b = Vector3.Dot(oc, ray.direction), disc = b * b - Vector3.Dot(oc, oc) + radius * radius;
			return disc < 0 || -b + MathF.Sqrt(disc) < 0 ? float.PositiveInfinity : MathF.Max(0, -b - MathF.Sqrt(disc));
		}

		internal override bool Overlaps(Collider other)
		{
			return Vector3.Distance(other.ClosestPoint(transform.position), transform.position) <= radius;
		}
	}

	/// <summary>
	/// Holds only the collider, whereas Unity's RaycastHit also gives point, normal and distance.
	/// </summary>
	public struct RaycastHit
	{
		internal Collider collider;

		public Transform transform { get { return collider.transform; } }
	}

	public class Rigidbody : Component
	{
		Vector3 force;

		public float mass = 1;
		public float drag;
		public Vector3 velocity;
		public bool freezeRotation;
		public bool useGravity = true;

		public Quaternion rotation { get { return transform.rotation; } }

		public void AddForce(Vector3 f) { force = force + f; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public void AddRelativeForce(Vector3 f) { AddForce(rotation * f); }
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }

		internal void Integrate(float dt)
		{
			velocity = (velocity + force * (dt / mass)) * Mathf.Clamp01(1 - drag * dt);
			force = Vector3.zero;
			transform.position = transform.position + velocity * dt;
			Ray down = new Ray(transform.position, Vector3.down);
			RaycastHit below;
			if (useGravity && Physics.Raycast(down, out below, float.PositiveInfinity))
				transform.position = transform.position + Vector3.down * (below.collider.Entry(down) - ((Collider)GetComponent(typeof(Collider))).Size().y / 2);
		}
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static Collider[] AllColliders() { return (Collider[])Object.FindObjectsOfType(typeof(Collider)); }

		public static bool Raycast(Vector3 origin, Vector3 direction, float distance)
		{
			RaycastHit hit;
			return Raycast(new Ray(origin, direction), out hit, distance);
		}

		/// <summary>
		/// Triggers are skipped regardless of any setting, unlike Unity, where raycasts hit
		/// triggers by default (Physics.queriesHitTriggers).
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			foreach (Collider c in AllColliders())
			{
				if (c.isTrigger || Vector3.Distance(c.ClosestPoint(ray.origin), ray.origin) == 0) continue;
				float entry = c.Entry(ray);
				if (entry <= distance && entry < float.PositiveInfinity) { distance = entry; hit.collider = c; }
			}
			return hit.collider;
		}

		// one step: rigidbodies move, then triggers that began, go on or ended overlapping are told
		internal static void Simulate(float dt)
		{
			foreach (Rigidbody body in Object.FindObjectsOfType(typeof(Rigidbody))) body.Integrate(dt);
			Collider[] all = AllColliders();
			Rigidbody[] bodies = Array.ConvertAll(all, c => c.attachedRigidbody);
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					if ((a.isTrigger || b.isTrigger) && (bodies[i] || bodies[j]) && bodies[i] != bodies[j] && a.Overlaps(b)) now.Add((a, b));
				}
			foreach ((Collider a, Collider b) in now)
				Tell(a, b, touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach ((Collider a, Collider b) in touching)
				if (!now.Contains((a, b))) Tell(a, b, "OnTriggerExit");
			touching = now;
		}

		static void Tell(Collider a, Collider b, string message)
		{
			Application.Send(a.gameObject, message, b);
			Application.Send(b.gameObject, message, a);
		}

		internal static void Clear() { touching.Clear(); }
	}
}
