using UnityEngine;

/// <summary>A frame a net trap hangs on: a net put inside its box, turned less than 45 degrees from it, hangs there.</summary>
public class NetTrap : MonoBehaviour
{
	public static bool CheckInPlace(Vector3 pos, Quaternion rot)
	{
		return FindParent(pos, rot) != null;
	}

	public static NetTrap FindParent(Vector3 pos, Quaternion rot)
	{
		foreach (NetTrap frame in FindObjectsOfType<NetTrap>())
		{
			Collider box = frame.GetComponent<Collider>();
			if (box != null && box.bounds.Intersects(new Bounds(pos, Vector3.zero)) && Vector3.Angle(frame.transform.up, rot * Vector3.up) < 45f)
			{
				return frame;
			}
		}
		return null;
	}

	/// <summary>
	/// Grows the frame's box to take in the colliders under it, the nets hung on it among them.
	/// </summary>
	public void UpdateColliderShape()
	{
		BoxCollider box = GetComponent<BoxCollider>();
		Bounds all = box.bounds;
		foreach (Collider part in GetComponentsInChildren<Collider>())
		{
			Bounds b = part.bounds;
			all.min = new Vector3(Mathf.Min(all.min.x, b.min.x), Mathf.Min(all.min.y, b.min.y), Mathf.Min(all.min.z, b.min.z));
			all.max = new Vector3(Mathf.Max(all.max.x, b.max.x), Mathf.Max(all.max.y, b.max.y), Mathf.Max(all.max.z, b.max.z));
		}
		Vector3 scale = transform.lossyScale;
		box.center = transform.InverseTransformPoint(all.center);
		box.size = new Vector3((all.max.x - all.min.x) / scale.x, (all.max.y - all.min.y) / scale.y, (all.max.z - all.min.z) / scale.z);
	}
}
