// Stand-in for the Unity engine's physics: colliders overlap by their bounds, checked each fixed step,
// which sends the trigger and collision messages; a Rigidbody's velocity moves it; raycasts and
// OverlapSphere test the same bounds.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Bounds
	{
		public Vector3 min;
		public Vector3 max;

		public Bounds(Vector3 center, Vector3 size)
		{
			min = center - size / 2f;
			max = center + size / 2f;
		}

		public Vector3 center
		{
			get { return (min + max) / 2f; }
		}

		public bool Intersects(Bounds o)
		{
			return min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y && min.z <= o.max.z && max.z >= o.min.z;
		}

		public Vector3 ClosestPoint(Vector3 p)
		{
			return new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z));
		}
	}

	public enum ForceMode
	{
		Force,
		Impulse,
		VelocityChange,
		Acceleration
	}

	public class PhysicMaterial : Object
	{
	}

	public class Collider : Component
	{
		bool on = true;

		public bool isTrigger { get; set; }

		public PhysicMaterial material { get; set; }

		public bool enabled
		{
			get { return on; }
			set { on = value; }
		}

		internal virtual Vector3 Size
		{
			get { return Vector3.one; }
		}

		internal virtual Vector3 Offset
		{
			get { return Vector3.zero; }
		}

		public Bounds bounds
		{
			get
			{
				// The box keeps the scaled size but ignores rotation, unlike Unity, whose bounds
				// enclose the rotated collider.
				Vector3 size = Vector3.Scale(transform.lossyScale, Size);
				return new Bounds(transform.TransformPoint(Offset), new Vector3(Mathf.Abs(size.x), Mathf.Abs(size.y), Mathf.Abs(size.z)));
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }

		public Vector3 size { get; set; } = Vector3.one;

		internal override Vector3 Size
		{
			get { return size; }
		}

		internal override Vector3 Offset
		{
			get { return center; }
		}
	}

	/// <summary>
	/// A mesh's collider, here the unit box around its object.
	/// </summary>
	public class MeshCollider : Collider
	{
		internal override Vector3 Size
		{
			get { return Vector3.one; }
		}

		internal override Vector3 Offset
		{
			get { return Vector3.zero; }
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }

		public float radius { get; set; } = 0.5f;

		internal override Vector3 Size
		{
			// A sphere is tested as its enclosing cube, so near the corners it overlaps where
			// Unity's true sphere would not.
			get { return Vector3.one * radius * 2f; }
		}

		internal override Vector3 Offset
		{
			get { return center; }
		}
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }

		public float radius { get; set; } = 0.5f;

		public float height { get; set; } = 2f;

		internal override Vector3 Size
		{
			get { return new Vector3(radius * 2f, Mathf.Max(height, radius * 2f), radius * 2f); }
		}

		internal override Vector3 Offset
		{
			get { return center; }
		}
	}

	/// <summary>
	/// A 2D collider, kept for its enabled switch.
	/// </summary>
	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class CircleCollider2D : Collider2D
	{
	}

	public class CharacterController : Collider
	{
		public void Move(Vector3 motion)
		{
			transform.position += motion;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }

		public Vector3 angularVelocity { get; set; }

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public bool isKinematic { get; set; }

		public bool useGravity { get; set; } = true;

		public void AddForce(Vector3 force)
		{
			// The force is added to velocity as it is, with no mass or time step, as Unity's
			// VelocityChange mode would do; the overload below ignores its mode too.
			velocity += force;
		}

		public void AddForce(float x, float y, float z, ForceMode mode)
		{
			velocity += new Vector3(x, y, z);
		}

		public void MovePosition(Vector3 position)
		{
			transform.position = position;
		}
	}

	public class Collision
	{
		public Collider collider { get; internal set; }

		public GameObject gameObject
		{
			get { return collider.gameObject; }
		}

		public Transform transform
		{
			get { return collider.transform; }
		}

		public ContactPoint[] contacts { get; internal set; }
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }

		public Vector3 point { get; internal set; }

		public float distance { get; internal set; }

		public Transform transform
		{
			get { return collider.transform; }
		}
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static List<Collider> Colliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in Engine.AllObjects())
			{
				if (go.activeInHierarchy)
				{
					foreach (Component c in go.components)
					{
						if (c is Collider col && col.enabled)
						{
							list.Add(col);
						}
					}
				}
			}
			return list;
		}

		internal static void Step()
		{
			foreach (GameObject go in Engine.AllObjects())
			{
				Rigidbody rb = go.activeInHierarchy ? go.GetComponent<Rigidbody>() : null;
				if (rb != null && !rb.isKinematic)
				{
					// Only velocity moves the body here: gravity, drag and angularVelocity are
					// never applied, even with useGravity on.
					go.transform.position += rb.velocity * Time.deltaTime;
				}
			}
			List<Collider> all = Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
			{
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject != b.gameObject && a.bounds.Intersects(b.bounds))
					{
						now.Add((a, b));
						if (!touching.Contains((a, b)))
						{
							Contact(a, b, "Enter");
						}
					}
				}
			}
			foreach ((Collider a, Collider b) in touching)
			{
				if (!now.Contains((a, b)) && a != null && b != null)
				{
					Contact(a, b, "Exit");
				}
			}
			touching = now;
		}

		static void Contact(Collider a, Collider b, string phase)
		{
			// Messages go to every overlapping pair, whereas Unity sends them only when one side
			// has a Rigidbody.
			if (a.isTrigger || b.isTrigger)
			{
				a.gameObject.SendMessage("OnTrigger" + phase, b);
				b.gameObject.SendMessage("OnTrigger" + phase, a);
				return;
			}
			a.gameObject.SendMessage("OnCollision" + phase, Hit(b, a));
			b.gameObject.SendMessage("OnCollision" + phase, Hit(a, b));
		}

		static Collision Hit(Collider other, Collider self)
		{
			ContactPoint p = new ContactPoint { point = other.bounds.ClosestPoint(self.bounds.center) };
			return new Collision { collider = other, contacts = new[] { p } };
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			return Colliders().FindAll(c => (layerMask & (1 << c.gameObject.layer)) != 0 && Vector3.Distance(c.bounds.ClosestPoint(position), position) <= radius).ToArray();
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			RaycastHit[] hits = RaycastAll(origin, direction, maxDistance, layerMask);
			hitInfo = hits.Length > 0 ? hits[0] : default(RaycastHit);
			return hits.Length > 0;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
		{
			return RaycastAll(origin, direction, maxDistance, layerMask).Length > 0;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			// Every layer is searched, Ignore Raycast included, whereas Unity's default mask
			// leaves that layer out.
			return Raycast(origin, direction, out hitInfo, float.PositiveInfinity, ~0);
		}

		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			direction = direction.normalized;
			foreach (Collider c in Colliders())
			{
				float d;
				if ((layerMask & (1 << c.gameObject.layer)) != 0 && Enter(c.bounds, origin, direction, out d) && d <= maxDistance)
				{
					hits.Add(new RaycastHit { collider = c, distance = d, point = origin + direction * d });
				}
			}
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits.ToArray();
		}

		static bool Enter(Bounds b, Vector3 o, Vector3 d, out float distance)
		{
			// Because near starts at 0, a ray that starts inside a box hits it at distance 0;
			// Unity does not report colliders that contain the origin.
			float near = 0f, far = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { b.min.x, b.min.y, b.min.z }, maxs = { b.max.x, b.max.y, b.max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-8f)
				{
					if (os[i] < mins[i] || os[i] > maxs[i])
					{
						distance = 0f;
						return false;
					}
					continue;
				}
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			return near <= far;
		}
	}
}
