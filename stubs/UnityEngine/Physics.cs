// Stand-in for the engine's physics: colliders are boxes from their transform; the player's
// trigger pass and Physics.Raycast test them. Bodies are not simulated.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;

		/// <summary>Whether it takes part: a MeshCollider only while its mesh is set.</summary>
		public virtual bool Solid => Live;

		/// <summary>World-space box: centre and half sizes from the transform.</summary>
		public void Box(out Vector3 min, out Vector3 max)
		{
			Vector3 c = transform.position;
			Vector3 s = transform.lossyScale * 0.5f;
			Vector3 h = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
			min = c - h;
			max = c + h;
		}

		public bool Overlaps(Collider other)
		{
			Box(out Vector3 a0, out Vector3 a1);
			other.Box(out Vector3 b0, out Vector3 b1);
			return a0.x <= b1.x && b0.x <= a1.x && a0.y <= b1.y && b0.y <= a1.y && a0.z <= b1.z && b0.z <= a1.z;
		}
	}

	public class BoxCollider : Collider
	{
	}

	public class MeshCollider : Collider
	{
		public Mesh mesh;

		public override bool Solid => base.Solid && mesh != null;
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;

		public float mass = 1f;

		public float drag;
	}

	public class ConstantForce : Behaviour
	{
		public Vector3 force;
	}

	public class Collision
	{
		public Collider collider;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest collider box the ray meets within distance (slab test).</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = default(RaycastHit);
			Vector3 d = direction.normalized;
			float best = distance;
			foreach (GameObject go in GameObject.all.ToArray())
			{
				foreach (Component c in go.Components)
				{
					if (!(c is Collider col) || !col.Solid)
					{
						continue;
					}
					col.Box(out Vector3 min, out Vector3 max);
					float near = 0f;
					float far = best;
					if (Slab(origin.x, d.x, min.x, max.x, ref near, ref far) && Slab(origin.y, d.y, min.y, max.y, ref near, ref far) && Slab(origin.z, d.z, min.z, max.z, ref near, ref far))
					{
						best = near;
						hit.collider = col;
					}
				}
			}
			return hit.collider != null;
		}

		static bool Slab(float o, float d, float min, float max, ref float near, ref float far)
		{
			if (Math.Abs(d) < 1E-06f)
			{
				return o >= min && o <= max;
			}
			float t0 = (min - o) / d;
			float t1 = (max - o) / d;
			if (t0 > t1)
			{
				(t0, t1) = (t1, t0);
			}
			near = Math.Max(near, t0);
			far = Math.Min(far, t1);
			return near <= far;
		}
	}
}
