using UnityEngine;

/// <summary>
/// The great ghost: once shown moving, it floats to its end point at its move speed.
/// </summary>
public class BaseDahan : BaseWupi
{
	public const int STATUS_MOVING = 1;

	public float moveSpeed = 1f;

	private int status;

	private Vector3 endPosition;

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		this.status = status;
		endPosition = transform.localPosition;
	}

	public void SetEndPosition(Vector3 end)
	{
		endPosition = end;
	}

	private void Update()
	{
		if (status == STATUS_MOVING)
		{
			transform.localPosition = Vector3.MoveTowards(transform.localPosition, endPosition, moveSpeed * Time.deltaTime);
		}
	}
}
