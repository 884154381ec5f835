using UnityEngine;

/// <summary>
/// Walks its object along x from one point to another at a speed, facing the way it goes, until
/// it arrives or is finished.
/// </summary>
public class HungerManWalking3 : MonoBehaviour
{
	public bool finish;

	private float toX;

	private float speed;

	public void Init(bool faceLeft, float fromX, float toX, float speed)
	{
		transform.position = new Vector3(fromX, transform.position.y, transform.position.z);
		transform.localScale = new Vector3(faceLeft ? -1 : 1, 1, 1);
		this.toX = toX;
		this.speed = speed;
	}

	private void Update()
	{
		if (finish)
		{
			return;
		}
		Vector3 pos = transform.position;
		transform.position = Vector3.MoveTowards(pos, new Vector3(toX, pos.y, pos.z), speed * Time.deltaTime);
		finish = transform.position.x == toX;
	}
}
