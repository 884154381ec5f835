using UnityEngine;

/// <summary>
/// Moves a music sign to its final place, from the given position when it starts there.
/// </summary>
public class HideTaskMusicSmallMove1 : MonoBehaviour
{
	public float speed = 3f;

	private HideTaskMusicSignWupi sign;

	public void SetInfo(bool startAtPos, Vector3 pos)
	{
		sign = GetComponent<HideTaskMusicSignWupi>();
		if (startAtPos)
		{
			transform.position = pos;
		}
	}

	private void Update()
	{
		transform.position = Vector3.MoveTowards(transform.position, sign.pos3.position, speed * Time.deltaTime);
		if (transform.position == sign.pos3.position)
		{
			sign.chooseCantainer.color = Color.white;
			Destroy(this);
		}
	}
}
