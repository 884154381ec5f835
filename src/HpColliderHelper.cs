using UnityEngine;

/// <summary>
/// The life of a thing that throws can hit, and the point where the last throw hit it.
/// </summary>
public class HpColliderHelper : MonoBehaviour, IFireStoneHurt
{
	public int hp = 3;

	public Vector3 beHitPoint;

	public void SetBeHitPoint(Vector3 point)
	{
		beHitPoint = point;
	}

	/// <summary>
	/// A firecracker's blast takes two of its life.
	/// </summary>
	public void BeFireStoneHurt()
	{
		hp = Mathf.Max(0, hp - 2);
	}
}
