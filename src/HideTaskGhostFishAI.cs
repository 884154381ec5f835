/*
 * Moves a fish that wanders around its start point and pushes the player sideways. Each physics
 * tick, ToMove translates the player against the fish's facing and queues a stayFishMove footstep
 * beside the fish if none is pending. IdleWalk then makes a random hop every 1.5 to 3 s and turns
 * the fish at the edge of its range. StopMove halts both until the fish strays beyond twice
 * distance, and BeCatch ends the quest and starts the entity's reward coroutine.
 */
using System;
using UnityEngine;
using GameWork;

public class HideTaskGhostFishAI : BaseAI
{
	private void Start()
	{
		// The wander range is measured from where the fish starts.
		this.centerPos = base.transform.position;
	}

	private void FixedUpdate()
	{
		this.ToMove();
		this.IdleWalk();
	}

	private void ToMove()
	{
		if (this.fishingStopMove)
		{
			return;
		}
		// Skipped while the snapshot camera's child 2 under child 0 is active.
		if (SnapshotCamera.Instance.transform.GetChild(0).GetChild(2).gameObject.activeInHierarchy)
		{
			return;
		}
		if (!this.faceRight)
		{
			// Facing left pushes the player right at 1.1 times speed, and facing right pushes it
			// left at speed. The footstep sits 3.75 toward the side the player is pushed and 5.6
			// up.
			PeoplePlayer.instance.transform.Translate(new Vector2(this.speed * Time.deltaTime * 1.1f, 0f), Space.World);
			Vector3 stayPos = new Vector3(base.transform.position.x + 3.75f, base.transform.position.y + 5.6f, 0f);
			if (TaskManager.Instance.CheckTaskByNodeName("stayFishMove").Length <= 0)
			{
				TaskManager.Instance.AddTaskFootstep("stayFishMove", 0.35f, stayPos, Rect.zero);
			}
		}
		else
		{
			PeoplePlayer.instance.transform.Translate(new Vector2(this.speed * Time.deltaTime * -1f, 0f), Space.World);
			Vector3 stayPos = new Vector3(base.transform.position.x - 3.75f, base.transform.position.y + 5.6f, 0f);
			if (TaskManager.Instance.CheckTaskByNodeName("stayFishMove").Length <= 0)
			{
				TaskManager.Instance.AddTaskFootstep("stayFishMove", 0.35f, stayPos, Rect.zero);
			}
		}
	}

	public override void StopMove()
	{
		this.fishingStopMove = true;
	}

	private void IdleWalk()
	{
		// Straying beyond twice distance resets the speed, turns the fish toward centerPos and
		// lifts fishingStopMove.
		if (Vector3.Distance(base.transform.position, this.centerPos) > this.distance * 2f)
		{
			this.speed = this.speedNormal;
			if (base.transform.position.x < this.centerPos.x)
			{
				this.SetFaceRight(true);
			}
			else
			{
				this.SetFaceRight(false);
			}
			this.fishingStopMove = false;
		}
		this.idleWalkTime -= Time.deltaTime;
		if (this.idleWalkTime <= 0f && !this.fishingStopMove)
		{
			// Each hop moves 2 to 6 units in the facing direction and up to 2 units toward
			// centerPos's height.
			this.idleWalkTime = UnityEngine.Random.Range(1.5f, 3f);
			if (this.faceRight)
			{
				if (base.transform.position.y >= this.centerPos.y)
				{
					base.transform.position = new Vector3(base.transform.position.x + UnityEngine.Random.Range(2f, 6f), base.transform.position.y - UnityEngine.Random.Range(0f, 2f), base.transform.position.z);
				}
				else
				{
					base.transform.position = new Vector3(base.transform.position.x + UnityEngine.Random.Range(2f, 6f), base.transform.position.y + UnityEngine.Random.Range(0f, 2f), base.transform.position.z);
				}
				// The fish turns when it is past distance from the center, or when it lands within
				// 2 units of the center's x. Example: with center x 0 and distance 5, a fish
				// facing right at x 4 that hops 3 lands at 7 and turns left.
				if (base.transform.position.x - this.centerPos.x > this.distance)
				{
					this.SetFaceRight(false);
				}
				if (base.transform.position.x > this.centerPos.x - 2f && base.transform.position.x < this.centerPos.x + 2f)
				{
					this.SetFaceRight(false);
				}
			}
			else
			{
				if (base.transform.position.y >= this.centerPos.y)
				{
					base.transform.position = new Vector3(base.transform.position.x - UnityEngine.Random.Range(2f, 6f), base.transform.position.y - UnityEngine.Random.Range(0f, 2f), base.transform.position.z);
				}
				else
				{
					base.transform.position = new Vector3(base.transform.position.x - UnityEngine.Random.Range(2f, 6f), base.transform.position.y + UnityEngine.Random.Range(0f, 2f), base.transform.position.z);
				}
				if (this.centerPos.x - base.transform.position.x > this.distance)
				{
					this.SetFaceRight(true);
				}
				if (base.transform.position.x > this.centerPos.x - 2f && base.transform.position.x < this.centerPos.x + 2f)
				{
					this.SetFaceRight(true);
				}
			}
		}
	}

	public void SetFaceRight(bool right)
	{
		this.faceRight = right;
		// Keeps the animator's facing in step with the flag that ToMove and IdleWalk read.
		spineAnimator.FaceRight = right;
	}

	public override void BeDanger()
	{
		this.speed = this.speedDanger;
	}

	public void SetTaskEnd(int end)
	{
		this.taskEnd = end;
	}

	public override void BeCatch()
	{
		// Every child of the entity's normalFish gets isLove 2, and FishGiveGouyu is started by
		// name on the entity, so it runs on that component.
		this.taskEnd = 6;
		HideTaskGhostFishEnity fishEntity = this.luaEntity.gameObject.GetComponent<HideTaskGhostFishEnity>();
		int fishCount = fishEntity.normalFish.childCount;
		for (int i = 0; i < fishCount; i++)
		{
			Wuping fish = fishEntity.normalFish.GetChild(i).GetComponent<Wuping>();
			fish.isLove = 2;
		}
		TaskManager.Instance.TaskEnd("clickGhostFish");
		fishEntity.StartCoroutine("FishGiveGouyu");
		TaskManager.Instance.AddTaskFootstep("catchpientouyu", 0.35f, new Vector3(base.transform.position.x + 3.6f, base.transform.position.y + 4f, 0f), Rect.zero);
	}

	public SpineAnimator spineAnimator;

	public Transform luaEntity;

	private Vector3 centerPos;

	private float speed;

	private float speedNormal;

	private float speedDanger;

	private float idleWalkTime;

	public float moveX;

	public float moveY;

	public float distance;

	private bool faceRight;

	private bool fishingStopMove;

	private int taskEnd;

	/// <summary>
	/// The camera goes to pos, as the zoom named by its key asks.
	/// </summary>
	public static void CameraZoom(float size, float distance, float inTime, float outTime, Vector3 pos, string key)
	{
		// Only the x and z of pos are applied; the camera keeps its y.
		CameraMove.instance.transform.position = new Vector3(pos.x, CameraMove.instance.transform.position.y, pos.z);
	}
}
