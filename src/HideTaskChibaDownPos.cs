using UnityEngine;

/// <summary>
/// Moves the fallen wing down to where the player stands, then leaves it there.
/// </summary>
public class HideTaskChibaDownPos : MonoBehaviour
{
	public float speed = 3f;

	private bool isUp;

	private Vector3 target;

	public void SetInfo(bool isUp, Vector3 pos)
	{
		this.isUp = isUp;
		target = pos;
	}

	private void Update()
	{
		Vector3 to = isUp ? target : new Vector3(transform.position.x, target.y, transform.position.z);
		transform.position = Vector3.MoveTowards(transform.position, to, speed * Time.deltaTime);
		if (transform.position == to)
		{
			Destroy(this);
		}
	}
}
