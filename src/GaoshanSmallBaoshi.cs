using UnityEngine;

/// <summary>
/// One of the seven small gems: it moves from where it lies to its point beside the big turtle,
/// and can be fished out when the hook is near it.
/// </summary>
public class GaoshanSmallBaoshi : MonoBehaviour
{
	public Transform posPointTo;

	public GaoshanBigTurtle turtle;

	public float speed = 2f;

	public float fishDistance = 2f;

	public void SetInfo(Vector3 from, Vector3 to, GaoshanBigTurtle turtle)
	{
		transform.position = from;
		posPointTo = new GameObject("posPointTo").transform;
		posPointTo.position = to;
		this.turtle = turtle;
	}

	public bool CheckCanFish(Vector3 fishPos)
	{
		return Vector3.Distance(transform.position, fishPos) <= fishDistance;
	}

	private void Update()
	{
		if (posPointTo != null)
		{
			transform.position = Vector3.MoveTowards(transform.position, posPointTo.position, speed * Time.deltaTime);
		}
	}
}
