using UnityEngine;

/// <summary>
/// The life of a thing that throws can hit, and the point where the last throw hit it.
/// </summary>
public class HpColliderHelper : MonoBehaviour
{
	public int hp = 3;

	public Vector3 beHitPoint;

	public void SetBeHitPoint(Vector3 point)
	{
		beHitPoint = point;
	}
}
