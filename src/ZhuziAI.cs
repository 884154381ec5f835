/*
 * Runs a wandering animal on the physics tick. FixedUpdate advances a danger timer, moves the
 * rigidbody by moveX and moveY times speed while moving, and flips the sprite to match direction.
 * Once betTime passes a second, it lets ThinkWhatToDo pick the next state at random. The To
 * methods set moveState, mirror it to the animator's MoveState parameter and reset timers.
 * SetWolfDamage adds up hits toward loot from zhuziHome, pulses the hit animation and may call
 * Hurt and spawn a fragment; BeActive and BeHidden scale the animal in and out.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CitrusFramework;

/// <summary>
/// Wandering animal AI driven by moveState: 1 idle, 2 attack, 3 moving, 5 in danger; ifDanger,
/// canHurt and the rest come from BaseAI.
/// </summary>
public class ZhuziAI : BaseAI
{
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
	//1:idle,2:attack
	private int walkType;
	public string wolfName;
	public CapsuleCollider capsuleColl;
	/// <summary>
	/// Running total of absolute damage; it triggers loot at 10 and sets how likely a hit in danger
	/// is to extend the danger time.
	/// </summary>
	private int damageMax;
	private int damage;
	private float dangeTime;
	public AudioSource audioSource;
	public ZhuziHomeWupi zhuziHome;
	void Awake ()
	{
		speedNormal = 0.2f;
		speedFast = 0.4f;
		isGiveUp = false;
	}
	
	void FixedUpdate ()
	{
		// dangeTime grows on every step, in danger or not, so every 20 seconds OutOfDanger forces
		// idle; only SetWolfDamage, by zeroing it during danger, delays that.
		dangeTime += Time.deltaTime;
		if (dangeTime > 20) {
			OutOfDanger ();
		}
		// While ifDanger is set, the animal neither moves nor thinks.
		if (ifDanger) {
			return;
		}
		if (moveState == 1) {
			moveX = 0;
			moveY = 0;
		}
		if (moveState == 3 || moveState == 4) {
			// Each physics step moves by direction times speed, so moveX 2 at speed 0.2 is 0.4
			// units per step along x.
			rigidBody.MovePosition (new Vector3 (transform.position.x + moveX * speed, transform.position.y + moveY * speed, transform.position.z));
			// faceRight records the current facing, so localScale.x is negated once per change of
			// direction, not on every step.
			if (moveX > 0 && !faceRight) {
				transform.localScale = new Vector3 (transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
				faceRight = true;
			}
			if (moveX < 0 && faceRight) {
				transform.localScale = new Vector3 (transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
				faceRight = false;
			}
			// Directions set by ToMove have a magnitude of at least 1, so this mainly fires after
			// ThinkWhatToDo zeroes both axes, switching to idle on the next step.
			float moveXY = Math.Abs (moveX) + Math.Abs (moveY);
			if (moveXY <= 0.2f) {
				moveX = 0;
				moveY = 0;
				ToIdle ();
			}
		}
		// Only ToIdle and ToAttack zero betTime, so once a second has passed, ThinkWhatToDo runs
		// on every step until one of them is called.
		betTime = betTime + Time.deltaTime;
		if (betTime > 1) {
			ThinkWhatToDo ();
		}
	}
	
	void ThinkWhatToDo ()
	{
		// Idle starts moving when seed beats 50 + xrate: about 47% near the center, 46.5% left of
		// x = -3 and 47.5% right of x = 3.
		if (moveState == 1) {
			float seed = UnityEngine.Random.Range (0f, 100f);
			float xrate = 3.0f;
			if (gameObject.transform.position.x < -3) {
				xrate = 3.5f;
			} else if (gameObject.transform.position.x > 3) {
				xrate = 2.5f;
			}
			if (seed > 50 + xrate) {
				ToMove ();
			}
		} else if (moveState == 3) {
			// While moving along x, a seed above 50 + xrate stops the animal. Within 1 unit of
			// home the doubled seed (0 to 200) stops it about 75% of the time at the center;
			// farther away the divided seed (0 to about 91) stops it about 45%. xrate is -3 left
			// of x = -3 and 3 right of x = 3.
			if ((int)Math.Round (moveX) != 0) {
				float xrate = 0;
				if (gameObject.transform.position.x < -3) {
					xrate = -3;
				} else if (gameObject.transform.position.x > 3) {
					xrate = 3;
				}
				float seed = UnityEngine.Random.Range (0f, 100f);
				if (Math.Abs (homePosition.x - transform.position.x) < 1f) {
					seed *= 2;
				} else {
					seed /= 1.1f;
				}
				if (seed > 50 + xrate) {
					ToIdle ();
				}
			} else {
				// When moveX rounds to 0, 90% of rolls keep the animal still, so the speed check
				// idles it. The other 10% pick x of ±1, with y of -1 for an even roll or +1 for an
				// odd one.
				int roll = UnityEngine.Random.Range (0, 100);
				if (roll < 90) {
					moveX = 0;
					moveY = 0;
				} else {
					int side = UnityEngine.Random.Range (0, 2);
					moveX = (side * 2 - 1);
					moveY = (roll % 2 - 0.5f) * 2;
				}
			}
		} else if (moveState == 5) {
			// Range(1, 3) yields 1 or 2, so the danger state ends in idle or attack with even
			// odds.
			walkType = UnityEngine.Random.Range (1, 3);
			if (walkType == 1) {
				ToIdle ();
			} else if (walkType == 2) {
				ToAttack ();
			}
		}
	}
	
	public void ToIdle ()
	{
		moveState = 1;
		anim.SetInteger ("MoveState", 1);
		betTime = 0f;
	}
	
	public void ToAttack ()
	{
		moveState = 2;
		anim.SetInteger ("MoveState", 2);
		betTime = 0f;
	}
	
	private void ToRun ()
	{
		moveState = 3;
		anim.SetInteger ("MoveState", 3);
		betTime = 0f;
		speed = speedNormal;
		//判断移动方向
		int stepRoll = UnityEngine.Random.Range (0, 100);
		int upRoll = UnityEngine.Random.Range (0, 2);
		if (faceRight) {
			moveX = -(stepRoll % 2 + 1);
		} else {
			moveX = (stepRoll % 2 + 1);
		}
		moveY = upRoll;
	}
	
	public void ProduceTheAttack ()
	{
		Singleton<GameWork.ResourceManager>.Instance.GetGameObject ("SwordSkill", true, true);
	}
	
	private void ToMove ()
	{
		// Keeps a direction that is already set. Otherwise it heads away from the facing side with
		// x of magnitude 1 or 2 and y of 0 or 1, so a fresh direction never has negative y.
		moveState = 3;
		anim.SetInteger ("MoveState", 3);
		speed = speedNormal;
		if (moveX == 0 && moveY == 0) {
			int stepRoll = UnityEngine.Random.Range (0, 100);
			int upRoll = UnityEngine.Random.Range (0, 2);
			if (faceRight) {
				moveX = -(stepRoll % 2 + 1);
			} else {
				moveX = (stepRoll % 2 + 1);
			}
			moveY = upRoll;
		}
	}
	
	public void SetFaceRight (bool right)
	{
		faceRight = right;
	}
	
	private void OnCollisionEnter (Collision collision)
	{
		
	}
	
	public override void BeDanger ()
	{
		// The early return keeps the trigger and sound from restarting while already in state 5.
		if (moveState == 5) {
			return;
		}
		anim.SetTrigger ("BeDangerTrigger");
		moveState = 5;
		anim.SetInteger ("MoveState", 5);
		audioSource.enabled = true;
		audioSource.Play ();
		HitTheAnimal ();
	}
	
	private void OutOfDanger ()
	{
		anim.ResetTrigger ("BeDangerTrigger");
		ifDanger = false;
		dangeTime = 0;
		ToIdle ();
	}
	
	/// <summary>
	/// Every hit adds its absolute value to damageMax. During danger a hit only decides whether to
	/// reset dangeTime and so prolong the danger: 80% once damageMax is above 8, otherwise 40%.
	/// </summary>
	public override void SetWolfDamage (int damageAmount, Vector3 hitPoint)
	{
		audioSource.Play ();
		damageMax += Math.Abs (damageAmount);
		if (ifDanger) {
			float roll = UnityEngine.Random.Range (0f, 100f);
			if (damageMax > 8) {
				if (roll < 80) {
					dangeTime = 0;
				}
			} else {
				if (roll < 40) {
					dangeTime = 0;
				}
			}
			return;
		}
		// Outside danger, each 10 points of accumulated damage resets the total and asks zhuziHome
		// for loot, unless isGiveUp is set.
		if (damageMax >= 10 && !isGiveUp) {
			damageMax = 0;
			int amount = UnityEngine.Random.Range (0, 100);
			if (amount < 100) {
				ZhuziHomeWupi wupi = zhuziHome.GetComponent<ZhuziHomeWupi> ();
				if (wupi != null) {
					wupi.GenerateLoot ();
				}
			}
		}
		damage = Math.Abs (damageAmount);
		HitTheAnimal ();
		DesMst ();
		Vector3 pos = UnityEngine.Random.insideUnitSphere * 0.5f + hitPoint;
		// hurtRoll above 7 skips the rest, so Hurt runs 80% of the time; the fragment roll then
		// passes 30% of those, about 24% of hits.
		int hurtRoll = UnityEngine.Random.Range (0, 10);
		if (hurtRoll > 7) {
			return;
		}
		Hurt (pos, damage, false);
		//掉碎片
		int fragmentRoll = UnityEngine.Random.Range (0, 10);
		if (fragmentRoll > 2) {
			return;
		}
		GameObject obj = Singleton<GameWork.ResourceManager>.Instance.GetGameObject ("Beast_WolfSuipian", true, true);
		obj.transform.position = pos;
	}
	
	/// <summary>
	/// The animator sees Hit set to the last damage for 0.1 seconds before the coroutine clears it;
	/// BeDanger reuses whatever damage the previous hit stored.
	/// </summary>
	private void HitTheAnimal ()
	{
		anim.SetInteger ("Hit", Math.Abs (damage));
		StartCoroutine (StopAfterHitAnimal ());
	}
	
	private IEnumerator StopAfterHitAnimal ()
	{
		yield return new WaitForSeconds (0.1f);
		anim.SetInteger ("Hit", 0);
	}
	
	public override void BeActive (Vector3 homePos)
	{
		audioSource.enabled = false;
		gameObject.SetActive (true);
		ToIdle ();
		// The grown sprite ends turned the way faceRight, rolled below, says: negated x faces right.
		HotweenX.ScaleSpriteEntityAnimal (gameObject, Vector3.one, () => {
			transform.localScale = new Vector3 (faceRight ? -1 : 1, 1, 1);
		});
		isActive = true;
		isIntake = false;
		homePosition = homePos;
		canHurt = true;
		
		// faceRight is only ever set true here, so on the other half of rolls a reused animal
		// keeps whatever facing it had.
		int faceRoll = UnityEngine.Random.Range (0, 100);
		if (faceRoll < 50) {
			SetFaceRight (true);
		}
	}
	
	public override void BeHidden ()
	{
		isActive = false;
		// isActive drops at once, while the object is deactivated only after the shrink finishes.
		HotweenX.ScaleSpriteEntityAnimal (gameObject, Vector3.zero, ()=>{
			gameObject.SetActive (false);
		});
	}
	
	public override bool GetFaceRight ()
	{
		return faceRight;
	}
}
