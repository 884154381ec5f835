// Stand-in for NGUI's TweenScale (the NGUI UI asset): scales its object from `from` to `to` over
// `duration` seconds, forward or back, on the frame loop.
using UnityEngine;

public class TweenScale : MonoBehaviour
{
	public Vector3 from = Vector3.one;

	public Vector3 to = Vector3.one;

	public float duration = 1f;

	private float factor;

	private float direction;

	public void PlayForward()
	{
		direction = 1f;
	}

	public void PlayReverse()
	{
		direction = -1f;
	}

	private void Update()
	{
		if (direction == 0f)
		{
			return;
		}
		factor = Mathf.Clamp01(factor + direction * Time.deltaTime / Mathf.Max(duration, 0.0001f));
		transform.localScale = Vector3.Lerp(from, to, factor);
		if (factor == 0f || factor == 1f)
		{
			direction = 0f;
		}
	}
}
