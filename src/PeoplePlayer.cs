using UnityEngine;

/// <summary>
/// The player in the world. MoveControl sets moveX and moveY (each -1 to 1); the player walks that way
/// on the ground (x and z) at walkSpeed.
/// </summary>
public class PeoplePlayer : MonoBehaviour
{
	public static PeoplePlayer instance;

	public float walkSpeed = 2f;

	public float moveX;

	public float moveY;

	public bool isFlipped;

	private void Awake()
	{
		instance = this;
	}

	private void FixedUpdate()
	{
		if (moveX != 0f || moveY != 0f)
		{
			transform.position += new Vector3(moveX, 0f, moveY) * walkSpeed * Time.fixedDeltaTime;
			if (moveX != 0f)
			{
				SetFaceRight(moveX > 0f);
			}
		}
	}

	public void SetFaceRight(bool isRight)
	{
		isFlipped = !isRight;
		transform.localEulerAngles = new Vector3(0f, isRight ? 90f : -90f, 0f);
	}
}
