/*
 * Drives a BaseAI creature by handing each physics step to the inherited LiveStep and forwarding
 * lifecycle calls to inherited helpers. Activation passes the home position to ComeOut, death goes
 * through DieAndDrop, capture defers to the base BeCatch, and hiding deactivates the GameObject.
 */
using UnityEngine;

public class ChujiAI : BaseAI
{
	private void Awake()
	{
		// Awake runs before the first FixedUpdate, so LiveStep never sees the flag in another
		// state at startup.
		biteWhenSee = false;
	}

	private void FixedUpdate()
	{
		LiveStep();
	}

	private void ToMove()
	{
	}

	private void IdleWalk()
	{
	}

	public void SetFaceRight(bool right)
	{
	}

	private void OnTriggerEnter(Collider collider)
	{
	}

	private void OnTriggerExit(Collider collider)
	{
	}

	public override void BeDanger()
	{
	}

	public override void BeDie(int dieType)
	{
		// dieType is ignored, so every kind of death ends in DieAndDrop.
		DieAndDrop();
	}

	public override void BeCatch()
	{
		base.BeCatch();
	}

	public override void BeActive(Vector3 homePos)
	{
		ComeOut(homePos);
	}

	public override void BeHidden()
	{
		// Once inactive, Unity stops calling FixedUpdate, so LiveStep pauses until the object is
		// active again.
		gameObject.SetActive(false);
	}

	public ChujiAI()
	{
	}

	public Animator anim;

	private Vector3 centerPos;

	private float speed;

	private float speedNormal;

	private float speedDanger;

	private float dangerTime;

	private float dangerLastTime;

	private float idleWalkTime;

	public float moveX;

	public float moveY;

	public float distance;

	private bool faceRight;

	public SpriteRenderer shadow;

	private SphereCollider spCollider;

	private CapsuleCollider caCollider;

	public Wuping fishType;

	public AudioClip yeyaIdleClip;

	public AudioClip yeyaFlyClip;

	private AudioSource audioSource;
}
