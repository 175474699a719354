// Stand-in for the Unity engine: plain physics. Every collider is an axis-aligned box in world space;
// CharacterController.Move stops at solid colliders; Physics.Raycast tests the same boxes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	internal struct Box
	{
		public Vector3 min, max;

		public Box(Vector3 centre, Vector3 size)
		{
			Vector3 half = new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z)) * 0.5f;
			min = centre - half;
			max = centre + half;
		}

		public bool Intersects(Box o)
		{
			return min.x < o.max.x && max.x > o.min.x && min.y < o.max.y && max.y > o.min.y && min.z < o.max.z && max.z > o.min.z;
		}

		public bool Contains(Vector3 p)
		{
			return p.x > min.x && p.x < max.x && p.y > min.y && p.y < max.y && p.z > min.z && p.z < max.z;
		}

		public Box Moved(Vector3 d) { Box b = this; b.min += d; b.max += d; return b; }
	}

	public class Collider : Component
	{
		static int nextId;
		static readonly Dictionary<int, WeakReference<Collider>> byId = new Dictionary<int, WeakReference<Collider>>();
		internal int id;

		public bool enabled = true;
		public bool isTrigger;

		public Collider() { Register(); }

		void Register()
		{
			id = ++nextId;
			byId[id] = new WeakReference<Collider>(this);
		}

		internal override void OnCloned() { Register(); }

		internal static Collider ById(int id)
		{
			WeakReference<Collider> w;
			Collider c;
			return byId.TryGetValue(id, out w) && w.TryGetTarget(out c) && c != null ? c : null;
		}

		/// <summary>The box this collider fills in the world.</summary>
		internal virtual Box bounds { get { return new Box(transform.position, transform.lossyScale); } }

		internal Vector3 WorldCentre(Vector3 centre) { return transform.TransformPoint(centre); }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override Box bounds { get { return new Box(WorldCentre(center), Vector3.Scale(size, transform.lossyScale)); } }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;

		internal override Box bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				float d = 2f * radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
				return new Box(WorldCentre(center), new Vector3(d, d, d));
			}
		}
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2f;
		/// <summary>The axis the capsule lies along: 0 x, 1 y, 2 z.</summary>
		public int direction = 1;

		internal override Box bounds
		{
			get
			{
				float d = 2f * radius, h = Math.Max(height, d);
				Vector3 size = direction == 0 ? new Vector3(h, d, d) : direction == 2 ? new Vector3(d, d, h) : new Vector3(d, h, d);
				return new Box(WorldCentre(center), Vector3.Scale(size, transform.lossyScale));
			}
		}
	}

	/// <summary>
	/// Here it fills the unit box of its transform, as the base Collider does; Unity collides
	/// against the shape of the mesh.
	/// </summary>
	public class MeshCollider : Collider { }

	public class CharacterController : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2f;
		public bool isGrounded { get; private set; }
		public Vector3 velocity { get; private set; }

		internal override Box bounds
		{
			get
			{
				float d = 2f * radius, h = Math.Max(height, d);
				return new Box(WorldCentre(center), Vector3.Scale(new Vector3(d, h, d), transform.lossyScale));
			}
		}

		/// <summary>Moves by the motion, one axis at a time, stopping flush against solid colliders.</summary>
		public void Move(Vector3 motion)
		{
			// Unlike Unity's, this Move returns no CollisionFlags and never climbs steps or
			// slopes.
			Vector3 start = transform.position;
			List<Box> solids = new List<Box>();
			foreach (GameObject g in Engine.Objects())
			{
				if (!g.activeInHierarchy || g.transform.IsChildOf(transform)) continue;
				foreach (Component c in g.components)
				{
					Collider col = c as Collider;
					if (col != null && col.enabled && !col.isTrigger && !col.destroyed) solids.Add(col.bounds);
				}
			}
			Box box = bounds;
			Vector3 done = Vector3.zero;
			isGrounded = false;
			for (int axis = 0; axis < 3; axis++)
			{
				float want = axis == 0 ? motion.x : axis == 1 ? motion.y : motion.z;
				if (want == 0) continue;
				Vector3 step = axis == 0 ? new Vector3(want, 0, 0) : axis == 1 ? new Vector3(0, want, 0) : new Vector3(0, 0, want);
				Box moved = box.Moved(step);
				float allowed = want;
				foreach (Box s in solids)
				{
					if (!moved.Intersects(s) || box.Intersects(s)) continue;
					float gap = want > 0 ? Get(s.min, axis) - Get(box.max, axis) : Get(s.max, axis) - Get(box.min, axis);
					if (Math.Abs(gap) < Math.Abs(allowed)) allowed = want > 0 ? Math.Max(gap, 0) : Math.Min(gap, 0);
				}
				if (axis == 1 && want < 0 && allowed != want) isGrounded = true;
				Vector3 d = axis == 0 ? new Vector3(allowed, 0, 0) : axis == 1 ? new Vector3(0, allowed, 0) : new Vector3(0, 0, allowed);
				box = box.Moved(d);
				done += d;
			}
			transform.position = start + done;
			velocity = Time.deltaTime > 0 ? done / Time.deltaTime : Vector3.zero;
		}

		static float Get(Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }
	}

	/// <summary>
	/// Here it never moves its object; in Unity a non-kinematic Rigidbody falls under gravity and
	/// is pushed by collisions.
	/// </summary>
	public class Rigidbody : Component
	{
		public float drag;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			return Raycast(origin, direction, out hit, float.PositiveInfinity);
		}

		/// <summary>The nearest collider box the ray enters within the distance; boxes holding the origin are not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			Vector3 dir = direction.normalized;
			float best = distance;
			foreach (GameObject g in Engine.Objects())
			{
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.components)
				{
					Collider col = c as Collider;
					if (col == null || !col.enabled || col.destroyed) continue;
					Box b = col.bounds;
					if (b.Contains(origin)) continue;
					float t;
					if (Enter(b, origin, dir, out t) && t <= best)
					{
						best = t;
						hit.collider = col;
					}
				}
			}
			return hit.collider != null;
		}

		static bool Enter(Box b, Vector3 o, Vector3 d, out float t)
		{
			float near = 0, far = float.PositiveInfinity;
			t = 0;
			for (int axis = 0; axis < 3; axis++)
			{
				float oa = axis == 0 ? o.x : axis == 1 ? o.y : o.z;
				float da = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
				float lo = axis == 0 ? b.min.x : axis == 1 ? b.min.y : b.min.z;
				float hi = axis == 0 ? b.max.x : axis == 1 ? b.max.y : b.max.z;
				if (Math.Abs(da) < 1e-8f)
				{
					if (oa < lo || oa > hi) return false;
					continue;
				}
				float t1 = (lo - oa) / da, t2 = (hi - oa) / da;
				if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; }
				near = Math.Max(near, t1);
				far = Math.Min(far, t2);
				if (near > far) return false;
			}
			t = near;
			return true;
		}
	}
}
