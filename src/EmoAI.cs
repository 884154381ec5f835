/*
 * Drives a BaseAI creature that sets biteWhenSee in Awake and lets the inherited LiveStep run on
 * every physics step. Activation passes the home position to ComeOut, and hiding deactivates the
 * GameObject. The facing and danger overrides return default values, with GetFaceRight giving
 * false and GetDangerAnimalHead giving 0.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class EmoAI : BaseAI
{
	private void Awake()
	{
		// Unlike the other variants, this Awake leaves seeDistance and dropWuping untouched and
		// only turns biteWhenSee on before the first FixedUpdate.
		biteWhenSee = true;
	}

	private void FixedUpdate()
	{
		LiveStep();
	}

	private void ThinkWhatToDo()
	{
	}

	public override void BrokenTheTrap()
	{
	}

	public void ToIdle()
	{
	}

	public void ToWalk()
	{
	}

	private void ToRun()
	{
	}

	private void ToMove()
	{
	}

	public void SetFaceRight(bool right)
	{
	}

	private void OnCollisionEnter(Collision collision)
	{
	}

	private void OnTriggerEnter(Collider collider)
	{
	}

	public override void BeDanger()
	{
	}

	private void OutOfDanger()
	{
	}

	/// <summary>
	/// damageAmount is the damage dealt and hitPoint the world position of the hit.
	/// </summary>
	public override void SetWolfDamage(int damageAmount, Vector3 hitPoint)
	{
	}

	private void HitTheAnimal()
	{
	}

	private IEnumerator StopAfterHitAnimal()
	{
		return null;
	}

	public override void BeActive(Vector3 homePos)
	{
		// homePos is handed unchanged to the inherited ComeOut; the homePosition field here is not
		// assigned by this call.
		ComeOut(homePos);
	}

	public override void BeHidden()
	{
		// With the GameObject inactive, Unity no longer calls FixedUpdate, so LiveStep pauses
		// until reactivation.
		gameObject.SetActive(false);
	}

	public override void EnterWater()
	{
	}

	public override void OutWater()
	{
	}

	public override bool GetFaceRight()
	{
		// default(bool) is false, so any caller sees this creature as facing left.
		return default(bool);
	}

	public override void KillTheDangerAnimal()
	{
	}

	public override float GetDangerAnimalHead()
	{
		// default(float) is 0, so callers always receive a head offset of zero.
		return default(float);
	}

	public override void AnimalEnterTheDangerTrap(Vector3 targetPos)
	{
	}

	public EmoAI()
	{
	}

	public Animator anim;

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

	public AudioSource audioSource;

	public SpriteRenderer frogShadow;

	public SpriteRenderer[] spriteRenders;
}
