using System.Collections.Generic;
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

	/// <summary>
	/// How hard the player throws.
	/// </summary>
	public float throwSpeed = 1f;

	public Toward toward;

	/// <summary>
	/// True while the player walks slowly up to something to pick it.
	/// </summary>
	public bool walkSlow;

	public bool isInBag = true;

	public bool anyPlayerUIIsOpen;

	/// <summary>
	/// The thing the player carries to put down.
	/// </summary>
	public GameObject dropThing;

	public int UserId;

	public int PlayerHide;

	public PlayerFlow playerFlow = new PlayerFlow();

	public bool ifCanSleep;

	public bool ifCanDrink;

	public float baseSpeed;

	public SpriteRenderer shadow;

	public PeopleSound peopleSound;

	public bool followEd;

	public int followVisible = 1;

	public int followCount;

	public int maxFollowCount = 1;

	public LaolaCheckpoint checkpoint;

	public void EnableLowMoveMode(float speed, bool low)
	{
		walkSlow = low;
	}

	public void Drink()
	{
		peopleSound.PlayDrinkAudio();
	}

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
			else
			{
				toward = moveY > 0f ? Toward.forward : Toward.backward;
			}
		}
	}

	/// <summary>
	/// How the player walks now, where it stands and the way it looks.
	/// </summary>
	public void PlayerInTila(out Vector2 speed, out Vector3 noSpeedPos, out Vector3 lookDir)
	{
		speed = new Vector2(moveX, moveY) * walkSpeed;
		noSpeedPos = transform.position;
		lookDir = new Vector3(isFlipped ? -1f : 1f, 0f, 0f);
	}

	/// <summary>
	/// Puts the carried thing down at pos.
	/// </summary>
	public void HideDropThing(Vector3 pos)
	{
		if (dropThing != null)
		{
			dropThing.transform.position = pos;
			dropThing = null;
		}
	}

	public void SetCancelPick()
	{
		walkSlow = false;
	}

	/// <summary>
	/// How many things a chest's map gives in all.
	/// </summary>
	public int GetMapNum(Stack<KeyValuePair<Wuping, int>> map)
	{
		int total = 0;
		foreach (KeyValuePair<Wuping, int> pair in map)
		{
			total += pair.Value;
		}
		return total;
	}

	/// <summary>
	/// The thing the player holds most of.
	/// </summary>
	public Wuping GetMaxNumCanFresh()
	{
		Wuping most = Wuping.None;
		int max = 0;
		foreach (KeyValuePair<Wuping, int> pair in HandWupingManager.instance.handThings)
		{
			if (pair.Value > max)
			{
				most = pair.Key;
				max = pair.Value;
			}
		}
		return most;
	}

	public void SetFaceRight(bool isRight)
	{
		isFlipped = !isRight;
		toward = isRight ? Toward.right : Toward.left;
		transform.localEulerAngles = new Vector3(0f, isRight ? 90f : -90f, 0f);
		// The body, the third child, is drawn mirrored when facing left.
		transform.GetChild(2).localScale = new Vector3(isRight ? 1f : -1f, 1f, 1f);
	}

	/// <summary>
	/// True once the training stage's end covers the play.
	/// </summary>
	public bool isCoverStart;

	/// <summary>
	/// True while the player may turn after finishing a training stage.
	/// </summary>
	public bool isCanRotateFinishTrain;

	/// <summary>
	/// Where a demon's blow sends the player back to.
	/// </summary>
	public Vector3 teleportPos;

	public void OniTeleport()
	{
		transform.position = teleportPos;
	}
}
