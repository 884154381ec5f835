/*
 * Drives one wandering animal through a numbered moveState machine shared with BaseAI. FixedUpdate
 * counts betTime down, and when it expires ThinkWhatToDo picks idle or walk at random, while
 * ToMove turns the current state, facing and the player's toDriving value into a rigidbody
 * velocity. Outside calls move it between states: BeDanger (4), AnimalEnterTheDangerTrap (5),
 * BeCatch (3) and HitTheAnimal (7), with ToRun (2) as the escape. Damage arrives through
 * SetWolfDamage and is shown by the HitTheAnimal repeat that BeCatch starts. Touching the matching
 * flag spins the animal, resets it with BeActive and leaves it in state 6.
 */
using System.Collections;
using Appsflyer;
using DG.Tweening;
using UnityEngine;

public class MiguanAI : BaseAI
{
	public Animator anim;

	public Rigidbody rigidBody;

	/// <summary>
	/// Stays at (0, 200, 0) until BeActive supplies a home point; ToMove makes a new decision
	/// whenever the animal is more than 4 units from it.
	/// </summary>
	public Vector3 homePosition = new Vector3(0f, 200f, 0f);

	/// <summary>
	/// ToMove overwrites moveX and moveY whenever it gets past its move check (2.7 in state 2, 1.3
	/// otherwise), so the inspector values only matter before that.
	/// </summary>
	public float moveX = 1.9f;

	public float moveY = 1.9f;

	/// <summary>
	/// ToMove does not read speed; in this class the value is compared only in OnTriggerExit,
	/// against speedNormal.
	/// </summary>
	private float speed;

	private float speedNormal = 1f;

	private float speedFast = 1.5f;

	private bool faceRight;

	private bool isGiveUp;

	/// <summary>
	/// Countdown to the next random decision, lowered by a fixed 0.02 per physics step: a value of
	/// 5 lasts 250 steps.
	/// </summary>
	private float betTime;

	/// <summary>
	/// Either 0 or 1, because the int overload of Random.Range excludes its upper bound; it goes to
	/// the animator and is tested in OnCollisionEnter and OnTriggerExit.
	/// </summary>
	private int walkType;

	public string wolfName = "penguin";

	public CapsuleCollider capsuleColl;

	private int damageMax;

	private int damage;

	/// <summary>
	/// BeDanger sets this to 35 or 0.5 and BeActive sets it to 0; OutOfDanger cancels invokes in
	/// state 4 only when it is above 34.75.
	/// </summary>
	private float dangeTime;

	public AudioSource audioSource;

	public SphereCollider yujingCircle;

	private void Awake()
	{
		// Each instance gets its own random delay of 2 to 7 before its first decision.
		betTime = Random.Range(2f, 7f);
	}

	private void FixedUpdate()
	{
		if (!gameController.GameOver())
		{
			if (betTime < 0f)
			{
				ThinkWhatToDo();
			}
			else
			{
				// The step is a constant rather than Time.fixedDeltaTime, so changing the physics
				// rate changes how long betTime lasts.
				betTime -= 0.02f;
			}
			// ToMove also runs on the step where a new decision was made, so the new state's
			// velocity applies at once.
			ToMove();
		}
	}

	private void ThinkWhatToDo()
	{
		// Even odds between standing and walking; either way the next decision comes 2.5 to 7.5
		// later.
		if (Random.value > 0.5f)
		{
			ToIdle();
			betTime = Random.Range(2.5f, 7.5f);
		}
		else
		{
			ToWalk();
			betTime = Random.Range(2.5f, 7.5f);
		}
	}

	public override void BrokenTheTrap()
	{
		ToRun();
		// The tweens are killed after ToRun so that a running DOTween move no longer drives the
		// transform while the animal flees.
		DOTween.Kill(transform);
	}

	public void ToIdle()
	{
		base.moveState = 0;
		walkType = Random.Range(0, 2);
		// Rebind resets the animator to its default state before the new parameters are written,
		// so a half-played clip does not carry over.
		anim.Rebind();
		anim.SetInteger("walkType", walkType);
		anim.SetBool("idle", true);
		anim.SetBool("walk", false);
		anim.SetBool("run", false);
		// The source keeps playing only when it is the same AudioSource as
		// AudioManager.instance.huluyinyue.
		if (audioSource != AudioManager.instance.huluyinyue)
		{
			audioSource.Stop();
		}
		// While the player's animator has Show set, the animal nearly stops (0.005), turns toward
		// its target or else the player, and polls OutOfDanger every 0.1 s.
		if (PeoplePlayer.instance.GetComponent<Animator>().GetBool("Show"))
		{
			speed = 0.005f;
			DOTween.Kill(transform);
			faceRight = (base.target ? (base.target.transform.position.x > transform.position.x) : (PeoplePlayer.instance.transform.position.x > transform.position.x));
			isGiveUp = true;
			InvokeRepeating("OutOfDanger", 0f, 0.1f);
		}
	}

	public void ToWalk()
	{
		walkType = Random.Range(0, 2);
		anim.SetInteger("walkType", walkType);
		anim.SetBool("idle", false);
		anim.SetBool("walk", true);
		anim.SetBool("run", false);
		base.moveState = 1;
		speed = speedNormal;
		// Facing is a coin flip unless the Show block below turns it toward the target or the
		// player.
		faceRight = (Random.value > 0.5f);
		if (PeoplePlayer.instance.GetComponent<Animator>().GetBool("Show"))
		{
			speed = 0.005f;
			DOTween.Kill(transform);
			faceRight = (base.target ? (base.target.transform.position.x > transform.position.x) : (PeoplePlayer.instance.transform.position.x > transform.position.x));
			isGiveUp = true;
			InvokeRepeating("OutOfDanger", 0f, 0.1f);
		}
	}

	private void ToRun()
	{
		walkType = 0;
		anim.SetInteger("walkType", walkType);
		base.moveState = 2;
		// With target cleared, ToMove stops steering toward it and keeps the current facing.
		base.target = null;
		speed = speedFast;
		anim.SetBool("run", true);
	}

	private void ToMove()
	{
		if (base.moveState == 0)
		{
			return;
		}
		// This check comes before the move guard, so an animal more than 4 units from home makes a
		// new decision on every step until it is back in range; the call still finishes even if
		// ThinkWhatToDo chose state 0.
		if (Vector3.Distance(base.gameObject.transform.position, homePosition) > 4f)
		{
			ThinkWhatToDo();
		}
		// move is a BaseAI flag; while it is set, the rigidbody keeps whatever velocity it already
		// has.
		if (move)
		{
			return;
		}
		if (base.target != null)
		{
			if (base.target.transform.position.x > base.transform.position.x)
			{
				faceRight = true;
			}
			else
			{
				faceRight = false;
			}
		}
		if (base.moveState == 2)
		{
			moveX = 2.7f;
			moveY = 2.7f;
		}
		else
		{
			moveX = 1.3f;
			moveY = 1.3f;
		}
		// The x sign depends on the scale, compared with == to 1 - 2·toDriving. With toDriving 0,
		// a scale of 1 and faceRight give +1.3 (or +2.7 when running); with toDriving 1, a scale
		// of -1 takes this branch instead. A scale that matches neither expression leaves the
		// velocity untouched. The y velocity is moveY × 0.25, for example 0.325 when walking, and
		// z becomes 0.
		if (base.transform.localScale.x == 1f - 2f * PeoplePlayer.instance.GetComponent<BunnyController>().toDriving)
		{
			if (faceRight)
			{
				rigidBody.velocity = new Vector3(moveX, rigidBody.velocity.y);
				rigidBody.velocity = new Vector3(rigidBody.velocity.x, moveY * 0.25f);
			}
			else
			{
				rigidBody.velocity = new Vector3(0f - moveX, rigidBody.velocity.y);
				rigidBody.velocity = new Vector3(rigidBody.velocity.x, moveY * 0.25f);
			}
		}
		else if (base.transform.localScale.x == -1f + 2f * PeoplePlayer.instance.GetComponent<BunnyController>().toDriving)
		{
			if (faceRight)
			{
				rigidBody.velocity = new Vector3(0f - moveX, rigidBody.velocity.y);
				rigidBody.velocity = new Vector3(rigidBody.velocity.x, moveY * 0.25f);
			}
			else
			{
				rigidBody.velocity = new Vector3(moveX, rigidBody.velocity.y);
				rigidBody.velocity = new Vector3(rigidBody.velocity.x, moveY * 0.25f);
			}
		}
	}

	public void SetFaceRight(bool right)
	{
		anim.SetBool("idle", false);
		anim.SetBool("walk", false);
		anim.SetBool("run", false);
		// Switches straight to walking (state 1) at normal speed without touching betTime, so the
		// next random decision still comes when the current countdown ends.
		faceRight = right;
		base.moveState = 1;
		speed = speedNormal;
	}

	private void OnCollisionEnter(Collision collision)
	{
		// Every rule below turns toward the other object with the same x comparison, so when
		// several rules match they agree; state and layer only decide whether any of them applies.
		if (base.moveState != 4 && collision.gameObject.name == "penguinTarget")
		{
			if (collision.gameObject.transform.position.x > base.transform.position.x)
			{
				faceRight = true;
			}
			else
			{
				faceRight = false;
			}
		}
		if ((base.moveState == 2 || base.moveState == 3 || base.moveState == 7 || base.moveState == 4 || base.moveState == 5 || base.moveState == 6) && (collision.gameObject.layer == 17 || collision.gameObject.layer == 18 || collision.gameObject.layer == 19))
		{
			if (collision.gameObject.transform.position.x > base.transform.position.x)
			{
				faceRight = true;
			}
			else
			{
				faceRight = false;
			}
		}
		if ((collision.gameObject.layer == 17 || collision.gameObject.layer == 20 || (collision.gameObject.layer == 19 && base.moveState == 1)) && Vector3.Distance(base.gameObject.transform.position, collision.transform.position) < 1f)
		{
			if (collision.gameObject.transform.position.x > base.transform.position.x)
			{
				faceRight = true;
			}
			else
			{
				faceRight = false;
			}
		}
		if (base.moveState == 1 && walkType == 1 && collision.gameObject.layer == 19)
		{
			if (collision.gameObject.transform.position.x > base.transform.position.x)
			{
				faceRight = true;
			}
			else
			{
				faceRight = false;
			}
		}
		// Past this point only layer 10 contacts matter.
		if (!(collision.gameObject.layer == 10))
		{
			return;
		}
		if (collision.gameObject.transform.position.x > base.transform.position.x)
		{
			faceRight = true;
		}
		else
		{
			faceRight = false;
		}
		// In state 5, which AnimalEnterTheDangerTrap sets, a contact from the side other than
		// gameController.leftOrRight kills the animal (int Random.Range(1, 2) only yields 1); any
		// other contact makes it run.
		if (base.moveState == 5)
		{
			if (!(faceRight == gameController.leftOrRight))
			{
				BeDie(Random.Range(1, 2));
			}
			else
			{
				ToRun();
			}
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		// Leaving a trigger in state 4 sets speedFast, and a walkType 1 animal leaving a layer 17
		// trigger also drops its tweens so ToMove's velocity takes over. Outside state 4, ToMove
		// runs again only when speed is above speedNormal.
		if (base.moveState == 4)
		{
			speed = speedFast;
			if (walkType == 1 && collider.gameObject.layer == 17)
			{
				DOTween.Kill(transform);
				ToMove();
			}
		}
		else if (speed > speedNormal)
		{
			ToMove();
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		// The matching flag counts only when the animal is not in state 4.
		if (collider.gameObject.name == "penguin_flag" && base.moveState != 4)
		{
			collider.gameObject.GetComponent<FrogFlag>().gettingNum++;
			collider.gameObject.GetComponent<FrogFlag>().detailNum++;
			collider.gameObject.GetComponent<FrogFlag>().RefreshFlag();
			// The data point goes out only while Open_00020_DataCollection is false, and the flag
			// is set right after sending it.
			if (!DataCollectionManager.Instance.Open_00020_DataCollection)
			{
				PlayFabController.AddPointInfo("solve", "code_node", "20002015", 0);
				DataCollectionManager.Instance.Open_00020_DataCollection = true;
			}
			AFController.AFAchieveUploadMethod(37, "Get");
			// Resets state with a home point 18 units right at a fixed height of 3.45.
			BeActive(transform.position + new Vector3(18f, 3.45f - transform.position.y, 0f));
			// The extra events fire only on the fifth collection at a flag whose panel reward
			// object is named generalReward9.
			if (collider.gameObject.GetComponent<FrogFlag>().gettingNum == 5 && collider.gameObject.GetComponent<FrogFlag>().toFlagPanel.GetComponent<FlagPanel>().generalReward.name == "generalReward9")
			{
				FirebaseController.LogEvent("Collect_9");
				if (GameData.getFromPlayerToGame("getReward") == 9)
				{
					FirebaseController.LogEvent("Collect_9_wc");
				}
				AFController.SendGetOnlyOneCardEvent("Pb_9");
			}
			DOTween.Kill(transform);
			base.moveState = 0;
			anim.SetLayerWeight(1, 0f);
			anim.SetBool("idle", false);
			anim.SetBool("walk", false);
			anim.SetBool("run", false);
			anim.Rebind();
			// The player's head wear index is saved before HeadWearingNo clears it; the spin
			// completion uses it to decide whether to re-equip.
			int headWearing = PeoplePlayer.instance.GetComponent<BunnyController>().headWearing;
			PeoplePlayer.instance.GetComponent<BunnyController>().HeadWearingNo();
			// HeadBack is queued four times on the player's BunnyController, at 0.5, 1.7, 3 and
			// 3.1 s.
			PeoplePlayer.instance.GetComponent<BunnyController>().Invoke("HeadBack", 0.5f);
			PeoplePlayer.instance.GetComponent<BunnyController>().Invoke("HeadBack", 1.7f);
			PeoplePlayer.instance.GetComponent<BunnyController>().Invoke("HeadBack", 3f);
			PeoplePlayer.instance.GetComponent<BunnyController>().Invoke("HeadBack", 3.1f);
			// The player is turned 180° only when toDriving is above 0.9.
			if (PeoplePlayer.instance.GetComponent<BunnyController>().toDriving > 0.9f)
			{
				PeoplePlayer.instance.transform.DORotate(new Vector3(0f, 0f, 180f), 0.75f);
			}
			// The spin lasts 1.2 s. Its completion puts the animal in state 6 and logs the first
			// discovery; layer 9 marks an animal already discovered, so this path and BeCatch each
			// log it once. It also re-equips head wear when the saved index was above 0.
			transform.DORotateQuaternion(Quaternion.Euler(new Vector3(0f, 0f, 360f)), 1.2f).OnComplete(delegate
			{
				transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				base.moveState = 6;
				if (base.gameObject.layer != 9)
				{
					FirebaseController.LogEvent("discover_" + wolfName);
					AFController.AFAchieveUploadMethod(17, "Get");
					base.gameObject.layer = 9;
				}
				DOTween.Kill(transform);
				speed = speedNormal;
				anim.SetBool("idle", true);
				walkType = 0;
				anim.SetInteger("walkType", walkType);
				OutOfDanger();
				if (headWearing > 0)
				{
					for (int i = 0; i < PeoplePlayer.instance.GetComponent<BunnyController>().headWearWolf.Length; i++)
					{
						// Head wear entries are matched against this object's name with spaces
						// removed and lower-cased, so "Blue Bird" becomes "bluebird"; every
						// matching entry is equipped in turn.
						if (PeoplePlayer.instance.GetComponent<BunnyController>().headWearWolf[i] == base.name.Replace(" ", string.Empty).ToLower())
						{
							PeoplePlayer.instance.GetComponent<BunnyController>().HeadWearing(i);
						}
					}
				}
			});
		}
		// This runs for every trigger, the flag included: any collider whose name lacks
		// animal_footPrint sets speedFast.
		if (!collider.gameObject.name.Contains("animal_footPrint"))
		{
			speed = speedFast;
		}
	}

	public override void BeCatch()
	{
		gameController.fireSound[0].Play();
		// The event fires and the layer changes in the same step, so later catches skip the
		// discovery log.
		if (base.gameObject.layer != 9)
		{
			FirebaseController.LogEvent("discover_" + wolfName);
			AFController.AFAchieveUploadMethod(17, "Get");
			base.gameObject.layer = 9;
		}
		base.moveState = 3;
		speed = 0f;
		anim.SetLayerWeight(1, 0f);
		anim.SetBool("idle", false);
		anim.SetBool("walk", false);
		anim.SetBool("run", false);
		// HitTheAnimal starts after 1 s and repeats every 2 s until it cancels itself at 0 health;
		// the CancelInvoke in SetWolfDamage also stops it.
		InvokeRepeating("HitTheAnimal", 1f, 2f);
		scaleTrap.enabled = false;
	}

	public override void BeDanger()
	{
		// betTime is pushed to 10 even when move causes the early return, which delays the next
		// random decision by 500 steps.
		betTime = 10f;
		if (move)
		{
			return;
		}
		// Stops every repeat on this component, including BeActive's ThinkWhatToDo and any
		// OutOfDanger.
		CancelInvoke();
		anim.SetLayerWeight(1, 1f);
		base.moveState = 4;
		dangeTime = 35f;
		speed = speedFast;
		walkType = 0;
		anim.SetInteger("walkType", walkType);
		anim.SetBool("idle", false);
		anim.SetBool("walk", false);
		anim.SetBool("run", false);
		// Without a target the animal stays in state 4 with speedFast and dangeTime 35.
		if (base.target == null)
		{
			return;
		}
		// Only the x velocity is zeroed here; ToMove sets it again on the next step.
		if (base.target.transform.position.x > base.transform.position.x)
		{
			faceRight = true;
			rigidBody.velocity = new Vector3(0f, rigidBody.velocity.y);
		}
		else
		{
			faceRight = false;
			rigidBody.velocity = new Vector3(0f, rigidBody.velocity.y);
		}
		// faceRight was just set from target.x > x, and each inner test repeats or contradicts
		// that same comparison, so every branch ends with speedNormal and dangeTime 0.5. For
		// example, a target on the right gives faceRight true, and then target.x < x is false.
		if (PeoplePlayer.instance.GetComponent<BunnyController>().toDriving < 0.1f)
		{
			if (base.target.transform.localScale.x < 0f)
			{
				if (!faceRight)
				{
					if (base.target.transform.position.x > base.transform.position.x)
					{
						speed = speedFast;
						dangeTime = 35f;
					}
					else
					{
						speed = speedNormal;
						dangeTime = 0.5f;
					}
				}
				else if (base.target.transform.position.x < base.transform.position.x)
				{
					speed = speedFast;
					dangeTime = 35f;
				}
				else
				{
					speed = speedNormal;
					dangeTime = 0.5f;
				}
			}
			else if (faceRight)
			{
				if (base.target.transform.position.x < base.transform.position.x)
				{
					speed = speedFast;
					dangeTime = 35f;
				}
				else
				{
					speed = speedNormal;
					dangeTime = 0.5f;
				}
			}
			else if (base.target.transform.position.x > base.transform.position.x)
			{
				speed = speedFast;
				dangeTime = 35f;
			}
			else
			{
				speed = speedNormal;
				dangeTime = 0.5f;
			}
		}
		else if (base.target.transform.localScale.x > 0f)
		{
			if (!faceRight)
			{
				if (base.target.transform.position.x > base.transform.position.x)
				{
					speed = speedFast;
					dangeTime = 35f;
				}
				else
				{
					speed = speedNormal;
					dangeTime = 0.5f;
				}
			}
			else if (base.target.transform.position.x < base.transform.position.x)
			{
				speed = speedFast;
				dangeTime = 35f;
			}
			else
			{
				speed = speedNormal;
				dangeTime = 0.5f;
			}
		}
		else if (faceRight)
		{
			if (base.target.transform.position.x < base.transform.position.x)
			{
				speed = speedFast;
				dangeTime = 35f;
			}
			else
			{
				speed = speedNormal;
				dangeTime = 0.5f;
			}
		}
		else if (base.target.transform.position.x > base.transform.position.x)
		{
			speed = speedFast;
			dangeTime = 35f;
		}
		else
		{
			speed = speedNormal;
			dangeTime = 0.5f;
		}
	}

	public override void RunAboutCiAndFire()
	{
		// If the target sits in a BoatWupi, KillTheDangerAnimal handles it and this animal tweens
		// to (90, 3, 0) in state 5; otherwise an animal with no target picks a new action. Each
		// branch logs its deathOrder entry once, recorded through GameData.
		if (IsDangerAnimalInBoat())
		{
			if (!GameData.GetFromPlayer(GameData.deathOrder[32]))
			{
				FirebaseController.LogEvent(GameData.deathOrder[32]);
				GameData.SaveToPlayer(GameData.deathOrder[32], "yes");
			}
			// KillTheDangerAnimal runs while target is still set, and it does not clear target.
			KillTheDangerAnimal();
			AnimalEnterTheDangerTrap(new Vector3(90f, 3f, 0f));
		}
		else
		{
			if (!GameData.GetFromPlayer(GameData.deathOrder[33]))
			{
				FirebaseController.LogEvent(GameData.deathOrder[33]);
				GameData.SaveToPlayer(GameData.deathOrder[33], "yes");
			}
			if (target == null)
			{
				ThinkWhatToDo();
			}
		}
	}

	private void OutOfDanger()
	{
		// While the run flag is set, every pending invoke stops, including the repeat that called
		// this method.
		if (GetComponent<Animator>().GetBool("run"))
		{
			CancelInvoke();
			return;
		}
		// dangerLimit starts at 35 each call, so the below-zero branch is never taken and the check
		// reduces to dangeTime > 34.75, true only for the 35 flee value in state 4.
		float dangerLimit = 35f;
		if (dangerLimit < 0f)
		{
			CancelInvoke();
			if (moveState != 4)
			{
				ThinkWhatToDo();
			}
		}
		else
		{
			dangerLimit -= 0.25f;
			if (moveState == 4 && dangeTime > dangerLimit)
			{
				CancelInvoke();
			}
		}
	}

	public override void SetWolfDamage(int damageAmount, Vector3 hitPoint)
	{
		if (wolfHitPoint < 1)
		{
			MonoBehaviour.print("Dead");
			return;
		}
		DOTween.Kill(transform);
		// This also ends the HitTheAnimal repeat that BeCatch started.
		CancelInvoke();
		wolfHitPoint -= damageAmount;
		// damage keeps only the latest hit so that HitTheAnimal can add it back; damageMax keeps
		// the largest hit for the death type.
		damage = damageAmount;
		damageMax = Mathf.Max(damageMax, damageAmount);
		MonoBehaviour.print("Have Done");
	}

	private void HitTheAnimal()
	{
		// Adding the last hit back gives the health before that hit. With maxPoint 100, 40 left
		// after a hit of 20 gives 60, which is above 50 but not above 80, so the text is "Slightly
		// Scary" and wolfHurt[1] shows. At 20% or below only the text changes. A non-empty
		// wolfHurt needs at least three entries.
		int healthBeforeHit = damage + wolfHitPoint;
		if (wolfHurt.Length != 0)
		{
			if (healthBeforeHit > maxPoint * 0.8f)
			{
				showTotal.text = LangManager.instance.GetContent("Safe");
				wolfHurt[2].SetActive(value: true);
				wolfHurt[1].SetActive(value: false);
				wolfHurt[0].SetActive(value: false);
			}
			else if (healthBeforeHit > maxPoint * 0.5f)
			{
				showTotal.text = LangManager.instance.GetContent("Slightly Scary");
				wolfHurt[1].SetActive(value: true);
				wolfHurt[2].SetActive(value: false);
				wolfHurt[0].SetActive(value: false);
			}
			else if (healthBeforeHit > maxPoint * 0.2f)
			{
				showTotal.text = LangManager.instance.GetContent("Scary");
				wolfHurt[0].SetActive(value: true);
				wolfHurt[2].SetActive(value: false);
				wolfHurt[1].SetActive(value: false);
			}
			else
			{
				showTotal.text = LangManager.instance.GetContent("Safe");
			}
			// Each call starts its own 4 s clear, and earlier coroutines are not stopped.
			StartCoroutine(StopAfterHitAnimal());
		}
		// Dies once health is 0 or less, dying with the largest hit taken; the caught animal's
		// repeating check ends with it.
		if (wolfHitPoint <= 0)
		{
			CancelInvoke("HitTheAnimal");
			gameController.fireSound[0].Play();
			BeDie(damageMax);
		}
		else
		{
			base.moveState = 7;
			speed = 0f;
			walkType = 0;
			anim.SetInteger("walkType", walkType);
			anim.SetBool("idle", false);
			anim.SetBool("walk", false);
			anim.SetBool("run", false);
		}
	}

	private IEnumerator StopAfterHitAnimal()
	{
		yield return new WaitForSeconds(4f);
		wolfHurt[2].SetActive(value: false);
		wolfHurt[1].SetActive(value: false);
		wolfHurt[0].SetActive(value: false);
		showTotal.text = LangManager.instance.GetContent("Unknown");
	}

	/// <summary>
	/// Full reset to idle at the home point homePos: restores hit points from hitPoint, clears
	/// damage and target, and restarts decisions every 5 s.
	/// </summary>
	public override void BeActive(Vector3 homePos)
	{
		homePosition = homePos;
		anim.SetBool("idle", true);
		// This 5 s repeat runs alongside the betTime countdown in FixedUpdate, so either one can
		// trigger ThinkWhatToDo.
		InvokeRepeating("ThinkWhatToDo", 0f, 5f);
		scaleTrap.enabled = false;
		capsuleColl.enabled = true;
		base.moveState = 0;
		base.target = null;
		damageMax = 0;
		damage = 0;
		id = 0;
		wolfHitPoint = hitPoint;
		dangeTime = 0f;
		anim.SetLayerWeight(1, 0f);
		anim.SetBool("idle", true);
		anim.SetBool("walk", false);
		anim.SetBool("run", false);
		if (showTotal)
		{
			showTotal.text = LangManager.instance.GetContent("Unknown");
		}
		if (wolfHurt.Length != 0)
		{
			wolfHurt[2].SetActive(value: false);
			wolfHurt[1].SetActive(value: false);
			wolfHurt[0].SetActive(value: false);
		}
	}

	public override void BeHidden()
	{
		float playerDistance = Vector3.Distance(PeoplePlayer.instance.transform.position, transform.position);
		// bHarmful is a char and is compared with the digit character '0'.
		if (bHarmful == '0')
		{
			gameController.EnterTheDangerTrap();
		}
		// Only when the player is more than 75 units away and no OutOfDanger repeat is running
		// does the animal turn toward the player.
		if (playerDistance > 75f && !IsInvoking("OutOfDanger"))
		{
			if (PeoplePlayer.instance.transform.position.x > transform.position.x)
			{
				faceRight = true;
			}
			else
			{
				faceRight = false;
			}
		}
		// The 1 s OutOfDanger repeat is started on every call, whatever the check above found.
		InvokeRepeating("OutOfDanger", 1f, 1f);
	}

	public override bool GetFaceRight()
	{
		return faceRight;
	}

	public override void KillTheDangerAnimal()
	{
		if (base.target != null)
		{
			// A zero scale hides the target; target itself is not cleared.
			base.target.transform.localScale = new Vector3(0f, 0f, 0f);
			base.target.GetComponent<AllCatchAI>().BeFiring();
			speed = speedNormal;
			walkType = 0;
			anim.SetInteger("walkType", walkType);
			anim.SetBool("run", false);
			ThinkWhatToDo();
		}
	}

	private bool IsDangerAnimalInBoat()
	{
		// The checks run in order, so GetComponent is only called on a non-null target;
		// GetComponentInParent also finds a BoatWupi on the target itself.
		return base.target != null && base.target.GetComponent<AllCatchAI>() != null && base.target.GetComponentInParent<BoatWupi>() != null;
	}

	public override float GetDangerAnimalHead()
	{
		// Expects a target that has AllCatchAI and returns the local y of its head.
		return target.GetComponent<AllCatchAI>().head.localPosition.y;
	}

	public override void AnimalEnterTheDangerTrap(Vector3 targetPos)
	{
		// State 5 lets a layer 10 contact in OnCollisionEnter decide between death and escape, and
		// OutOfDanger polls every 0.1 s during the 1 s move.
		InvokeRepeating("OutOfDanger", 0.1f, 0.1f);
		base.moveState = 5;
		transform.DOMove(targetPos, 1f);
	}
}
