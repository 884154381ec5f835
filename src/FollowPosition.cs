using UnityEngine;

/// <summary>
/// Keeps an object at its target plus offset.
/// </summary>
public class FollowPosition : MonoBehaviour
{
	public Transform target;

	public Vector3 offset;

	public bool withRotation;

	public bool isSelf;

	private void LateUpdate()
	{
		if (target != null)
		{
			transform.position = target.position + offset;
		}
	}
}
