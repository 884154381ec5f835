using UnityEngine;

/// <summary>Draws a Spine-animated creature, whose art faces left: facing right mirrors it on x.</summary>
public class SpineAnimator : MonoBehaviour
{
	public bool FaceRight
	{
		get { return transform.localScale.x < 0f; }
		set
		{
			Vector3 scale = transform.localScale;
			transform.localScale = new Vector3(Mathf.Abs(scale.x) * (value ? -1f : 1f), scale.y, scale.z);
		}
	}
}
