/*
 * Moves a creature by shifting its transform directly rather than through physics. It slides
 * sideways by moveX while walkType is 1 and goes straight up at speed while walkType is 2. ToIdle
 * and ToRun switch the mode and set the Animator flags. SetGone takes it out of play and reports
 * back to the SijiaosheHome on its parent.
 */
using UnityEngine;

public class SijiaosheAI : BaseAI
{
	private void Awake()
	{
		this.homePosition = base.transform.position;
		this.ToIdle();
	}

	private void FixedUpdate()
	{
		if (this.walkType == 1)
		{
			this.IdleWalk();
		}
		else if (this.walkType == 2)
		{
			this.DangerWalk();
		}
	}

	public void ToIdle()
	{
		this.walkType = 0;
		// Idle still sends 0.2 to the Animator's speed, though FixedUpdate moves nothing while
		// walkType is 0.
		this.speed = 0.2f;
		if (this.anim != null)
		{
			this.anim.SetFloat("speed", this.speed);
		}
		this.TouDaoCtrl(false);
	}

	private void ToRun()
	{
		this.walkType = 2;
		this.speed = this.speedDanger;
		if (this.anim != null)
		{
			this.anim.SetFloat("speed", this.speed);
		}
		this.TouDaoCtrl(true);
	}

	private void DangerWalk()
	{
		// Only y changes, upward for a positive speed, scaled per fixed step so the rate is speed
		// units per second.
		base.transform.position += new Vector3(0f, this.speed * Time.fixedDeltaTime, 0f);
	}

	private void IdleWalk()
	{
		base.transform.position += new Vector3(this.moveX * this.speed * Time.fixedDeltaTime, 0f, 0f);
	}

	private void ToMove()
	{
	}

	public void SetFaceRight(bool right)
	{
		if (right != this.faceRight)
		{
			this.faceRight = right;
			base.transform.localScale = new Vector3(base.transform.localScale.x * -1f, base.transform.localScale.y, base.transform.localScale.z);
		}
	}

	public override void SetGone()
	{
		this.gameObject.SetActive(false);
		// Needs SijiaosheHome on the parent; marking the child as home with a zero timer stops
		// that home's away countdown.
		this.gameObject.transform.parent.GetComponent<SijiaosheHome>().SetChildState(true, 0f);
		Global.catchSiji = 0;
	}

	private void OnTriggerEnter(Collider collider)
	{
		// Gated by the public animals field rather than walkType.
		if (this.animals == 1 && Global.animalState == 2 && collider.gameObject.tag == "taotu" && collider.gameObject.name == "taotu" + this.wolfName + "(Clone)")
		{
			collider.gameObject.GetComponent<TaoDaoCtrl>().Touched();
		}
	}

	private void OnTriggerExit(Collider collider)
	{
	}

	public override void BeDanger()
	{
	}

	public override void BeDie(int dieType)
	{
	}

	public override void BeCatch()
	{
	}

	public override void BeActive(Vector3 homePos)
	{
		this.homePosition = homePos;
		this.ToIdle();
		this.yujingCircle.enabled = true;
		this.capsuleColl.enabled = true;
	}

	public override void BeHidden()
	{
		this.yujingCircle.enabled = false;
		this.capsuleColl.enabled = false;
	}

	private void TouDaoCtrl(bool run)
	{
		if (this.anim != null)
		{
			this.anim.SetBool("touDao", run);
		}
	}

	public Animator anim;

	public Vector3 homePosition;

	private float idleWalkTime;

	public float moveX;

	public float moveY;

	public float speed;

	private float speedNormal;

	private float speedDanger;

	private bool faceRight;

	private int walkType;

	public int animals;

	public SphereCollider yujingCircle;

	public CapsuleCollider capsuleColl;
}
