/*
 * Drives a physics-moved creature through the modes held in walkType. FixedUpdate applies a random
 * wander velocity, steers straight toward homePosition, or leaves the body still. ThinkWhatToDo
 * chooses the direction in moveX/moveY and a fresh timer. ToIdle, ToWalk and ToRun switch mode and
 * push speed and the touDao flag to the Animator, and BeDanger is what turns a wander into a run.
 * A run ends in ToIdle near home.
 */
using System;
using UnityEngine;

/// <summary>
/// Creature that wanders with random velocity, runs home on danger and stops when its position
/// reaches homePosition. walkType is 0 idle, 1 wander, 2 run.
/// </summary>
public class ShirenyuAI : BaseAI
{
	private void Awake()
	{
		this.rigidBody = base.transform.GetComponent<Rigidbody>();
		this.homePosition = base.transform.position;
		// walkType is still 0 here, so this only sets the timer; moveX and moveY keep their zero
		// defaults and the facing is untouched.
		this.ThinkWhatToDo();
	}

	private void FixedUpdate()
	{
		if (this.walkType == 1)
		{
			this.IdleWalk();
		}
		else if (this.walkType == 2)
		{
			this.ToMove();
		}
		if (this.anim != null)
		{
			this.anim.SetBool("faceRight", this.faceRight);
		}
	}

	private void ThinkWhatToDo()
	{
		if (this.walkType == 1)
		{
			// Each axis is drawn on its own from [-1, 1], so wander speed ranges from 0 up to
			// about 1.41 times speed on a diagonal.
			this.moveX = UnityEngine.Random.Range(-1f, 1f);
			this.moveY = UnityEngine.Random.Range(-1f, 1f);
		}
		if (this.walkType == 2)
		{
			this.moveX = this.homePosition.x - base.transform.position.x;
			this.moveY = this.homePosition.y - base.transform.position.y;
			float absX = Mathf.Abs(this.moveX);
			float absY = Mathf.Abs(this.moveY);
			// Scales the home offset so its larger axis becomes ±1 and the other keeps its ratio;
			// e.g. offset (4, -2) gives absX 4 > absY 2, so moveY = -0.5 and moveX = 1, and the
			// run goes at full speed along x.
			if (absX > absY)
			{
				this.moveY /= absX;
				this.moveX /= absX;
			}
			else
			{
				this.moveX /= absY;
				this.moveY /= absY;
			}
		}
		if (this.moveX > 0f)
		{
			this.SetFaceRight(true);
		}
		else if (this.moveX < 0f)
		{
			this.SetFaceRight(false);
		}
		this.idleWalkTime = UnityEngine.Random.Range(0.8f, 2f);
	}

	private void IdleWalk()
	{
		if (this.rigidBody != null)
		{
			this.idleWalkTime -= Time.fixedDeltaTime;
			// Velocity is rewritten every fixed step, so any velocity a collision imparts is
			// replaced on the next step.
			this.rigidBody.velocity = new Vector3(this.speed * this.moveX, this.speed * this.moveY, 0f);
			if (this.idleWalkTime <= 0f)
			{
				this.ThinkWhatToDo();
			}
		}
	}

	public void ToIdle()
	{
		this.walkType = 0;
		if (this.rigidBody != null)
		{
			this.rigidBody.velocity = Vector3.zero;
		}
		this.speed = 0f;
		if (this.anim != null)
		{
			this.anim.SetFloat("speed", this.speed);
		}
		// touDao is set true only by ToRun, so leaving a run through here clears it.
		this.TouDaoCtrl(false);
	}

	public void ToWalk()
	{
		this.walkType = 1;
		this.speed = this.speedNormal;
		if (this.anim != null)
		{
			this.anim.SetFloat("speed", this.speed);
		}
		this.TouDaoCtrl(false);
	}

	private void ToRun()
	{
		this.walkType = 2;
		this.speed = this.speedFast;
		this.ThinkWhatToDo();
		if (this.anim != null)
		{
			this.anim.SetFloat("speed", this.speed);
		}
		this.TouDaoCtrl(true);
	}

	private void ToMove()
	{
		if (this.rigidBody != null)
		{
			// moveX/moveY are not recomputed here; the run follows the direction chosen when ToRun
			// called ThinkWhatToDo.
			this.rigidBody.velocity = new Vector3(this.speed * this.moveX, this.speed * this.moveY, 0f);
			// Idle is reached once home is within this step's move.
			if (Mathf.Abs(this.homePosition.x - base.transform.position.x) <= this.speed * Time.fixedDeltaTime && Mathf.Abs(this.homePosition.y - base.transform.position.y) <= this.speed * Time.fixedDeltaTime)
			{
				this.ToIdle();
			}
		}
	}

	public void SetFaceRight(bool right)
	{
		// Mirroring only on a change keeps repeated calls for the same side from flipping the
		// sprite back; faceRight starts false, so the first call with true negates localScale.x.
		if (right != this.faceRight)
		{
			this.faceRight = right;
			base.transform.localScale = new Vector3(base.transform.localScale.x * -1f, base.transform.localScale.y, base.transform.localScale.z);
		}
	}

	private void OnCollisionEnter(Collision collision)
	{
		// This check comes before the gameState gate, so wander contacts with the matching taotu
		// clone count in any game state.
		if (this.walkType == 1 && Global.animalState == 2 && collision.gameObject.tag == "taotu" && collision.gameObject.name == "taotu" + this.wolfName + "(Clone)")
		{
			collision.gameObject.GetComponent<TaoDaoCtrl>().Touched();
		}
		if (Global.gameState != 0)
		{
			return;
		}
		if (Global.postEvent == 1 && collision.gameObject.tag == "WeiBian" && collision.gameObject.name == this.wolfName + "weibian(Clone)")
		{
			this.speed = 0f;
			this.anim.SetFloat("speed", this.speed);
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
	}

	private void OnTriggerExit(Collider collider)
	{
	}

	public override void BeDanger()
	{
		this.dangerGameObject.SetActive(true);
		this.dangeTime = 0.2f;
		// A creature already running (walkType 2) only gets the marker and timer; its course is
		// not changed.
		if (this.walkType == 0)
		{
			this.ToIdle();
		}
		else if (this.walkType == 1)
		{
			this.ToRun();
		}
	}

	public override void BeCatch()
	{
		this.walkType = 0;
		if (this.rigidBody != null)
		{
			this.rigidBody.velocity = Vector3.zero;
		}
		this.speed = 0f;
		if (this.anim != null)
		{
			this.anim.SetFloat("speed", this.speed);
		}
		if (this.dangerGameObject.activeSelf)
		{
			this.dangerGameObject.SetActive(false);
		}
	}

	private void OutOfDanger()
	{
		this.ToWalk();
	}

	public override void BeDie(int dieType)
	{
		this.walkType = 0;
		if (this.rigidBody != null)
		{
			this.rigidBody.velocity = Vector3.zero;
		}
		this.speed = 0f;
		if (this.anim != null)
		{
			this.anim.SetFloat("speed", this.speed);
		}
		if (this.dangerGameObject.activeSelf)
		{
			this.dangerGameObject.SetActive(false);
		}
	}

	public override void BeActive(Vector3 homePos)
	{
		this.speed = this.speedNormal;
		this.homePosition = homePos;
		this.ToMove();
		this.yujingCircle.enabled = true;
		this.capsuleColl.enabled = true;
	}

	public override void BeHidden()
	{
		this.yujingCircle.enabled = false;
		this.capsuleColl.enabled = false;
		if (this.dangerGameObject.activeSelf)
		{
			this.dangerGameObject.SetActive(false);
		}
	}

	public override void EnterWater()
	{
		this.yujingCircle.enabled = false;
		this.capsuleColl.enabled = false;
	}

	public override void OutWater()
	{
		this.yujingCircle.enabled = true;
		this.capsuleColl.enabled = true;
	}

	private void TouDaoCtrl(bool run)
	{
		if (this.anim != null)
		{
			this.anim.SetBool("touDao", run);
		}
	}

	private Vector3 centerPos;

	private float idleWalkTime;

	private float distance;

	public Rigidbody rigidBody;

	public Vector3 homePosition;

	public float moveX;

	public float moveY;

	private float speed;

	private float speedNormal;

	private float speedFast;

	private bool faceRight;

	private bool isGiveUp;

	private float betTime;

	private int walkType;

	public string wolfName;

	public CapsuleCollider capsuleColl;

	private int damageMax;

	private int damage;

	private float dangeTime;

	public SphereCollider yujingCircle;

	public Animator anim;

	public GameObject dangerGameObject;
}
