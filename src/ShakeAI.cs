/*
 * Drives a second wandering animal with the same moveState cycle as MiguanAI. A betTime countdown
 * and ThinkWhatToDo choose idle or walk, ToMove turns state, facing and toDriving into velocity,
 * and BeDanger, SetWolfDamage and HitTheAnimal handle threat and damage. It fetches the Animator
 * through GetComponent on each use and builds its target and flag names from the GameObject name
 * with "(Clone)" removed. PangxieAI.BeDie deals 50 damage here through SetWolfDamage.
 */
using System.Collections;
using Appsflyer;
using DG.Tweening;
using UnityEngine;

public class ShakeAI : BaseAI
{
	public Rigidbody rigidBody;

	/// <summary>
	/// ToMove uses this home point for its 4-unit range check; it stays at (0, 200, 0) until
	/// BeActive sets it.
	/// </summary>
	public Vector3 homePosition = new Vector3(0f, 200f, 0f);

	public float moveX = 1.9f;

	public float moveY = 1.9f;

	private float speed;

	private float speedNormal = 1f;

	private float speedFast = 1.5f;

	private bool faceRight;

	private bool isGiveUp;

	/// <summary>
	/// Awake sets nothing, so this starts at 0: after one step it is -0.02, and the second
	/// FixedUpdate makes the first decision.
	/// </summary>
	private float betTime;

	/// <summary>
	/// Either 0 or 1; ToIdle rebinds the animator only when it draws 0.
	/// </summary>
	private int walkType;

	public string wolfName = "shake";

	public CapsuleCollider capsuleColl;

	private int damageMax;

	private int damage;

	/// <summary>
	/// BeDanger sets this to 35 or 0.5, and OutOfDanger compares it in state 4.
	/// </summary>
	private float dangeTime;

	public AudioSource audioSource;

	private void Awake()
	{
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
				// A fixed 0.02 per step, whatever the physics time step is.
				betTime -= 0.02f;
			}
			ToMove();
		}
	}

	private void ThinkWhatToDo()
	{
		// Coin flip between ToIdle and ToWalk; both reset betTime to between 2.5 and 7.5.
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
	}

	public void ToIdle()
	{
		base.moveState = 0;
		walkType = Random.Range(0, 2);
		// Rebind resets the animator's state and runs only for walkType 0 with an enabled Animator
		// present.
		if (walkType == 0 && GetComponent<Animator>() != null && GetComponent<Animator>().enabled == true)
			GetComponent<Animator>().Rebind();
		GetComponent<Animator>().SetInteger("walkType", walkType);
		GetComponent<Animator>().SetBool("idle", true);
		GetComponent<Animator>().SetBool("walk", false);
		GetComponent<Animator>().SetBool("run", false);
		// Audio stops unless this source is AudioManager.instance.huluyinyue.
		if (audioSource != AudioManager.instance.huluyinyue)
		{
			audioSource.Stop();
		}
		// While Show is set on the player's animator, the animal creeps at 0.005, faces its target
		// or the player, and polls OutOfDanger every 0.1 s.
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
		// Unlike ToIdle, this draws walkType but does not pass it to the animator, and it leaves
		// run as it was.
		GetComponent<Animator>().SetBool("idle", false);
		GetComponent<Animator>().SetBool("walk", true);
		base.moveState = 1;
		speed = speedNormal;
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
		GetComponent<Animator>().SetInteger("walkType", walkType);
		base.moveState = 2;
		// Clearing target stops ToMove from steering toward it.
		base.target = null;
		speed = speedFast;
		GetComponent<Animator>().SetBool("run", true);
	}

	private void ToMove()
	{
		if (base.moveState == 0)
		{
			return;
		}
		// Being more than 4 units from home forces a new decision on every step, and the rest of
		// ToMove still runs even if ThinkWhatToDo chose idle.
		if (Vector3.Distance(base.gameObject.transform.position, homePosition) > 4f)
		{
			ThinkWhatToDo();
		}
		if (!move)
		{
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
			// Floats are compared with ==. With toDriving 0, this test means a scale of 1, so
			// faceRight gives +moveX; with toDriving 1 it means a scale of -1. A scale that fits
			// neither test leaves the velocity as it is. Walking gives (±1.3, 0.325) and running
			// gives (±2.7, 0.675).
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
	}

	public void SetFaceRight(bool right)
	{
		GetComponent<Animator>().SetBool("idle", false);
		GetComponent<Animator>().SetBool("walk", false);
		GetComponent<Animator>().SetBool("run", false);
		faceRight = right;
		base.moveState = 1;
		speed = speedNormal;
	}

	private void OnCollisionEnter(Collision collision)
	{
		// The target object's name is this one's without "(Clone)" plus "Target", so "Fox(Clone)"
		// looks for "FoxTarget". Every turning rule below uses the same x test, so overlapping
		// matches agree.
		if (base.moveState != 4 && collision.gameObject.name == gameObject.name.Replace("(Clone)", "") + "Target")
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
		if (collision.gameObject.layer == 10)
		{
			if (collision.gameObject.transform.position.x > base.transform.position.x)
			{
				faceRight = true;
			}
			else
			{
				faceRight = false;
			}
			// In state 5, a contact from the side other than leftOrRight calls BeDie(1), because
			// int Random.Range(1, 2) only returns 1; any other contact makes the animal run.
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
	}

	private void OnTriggerEnter(Collider collider)
	{
		// The flag counts only outside state 4, and for "Fox(Clone)" its name must be "Fox_flag".
		if (collider.gameObject.name == gameObject.name.Replace("(Clone)", "") + "_flag" && base.moveState != 4)
		{
			collider.gameObject.GetComponent<FrogFlag>().gettingNum++;
			collider.gameObject.GetComponent<FrogFlag>().detailNum++;
			collider.gameObject.GetComponent<FrogFlag>().RefreshFlag();
			// The data point goes out once, and the flag set right after blocks further sends.
			if (!DataCollectionManager.Instance.Open_00020_DataCollection)
			{
				PlayFabController.AddPointInfo("solve", "code_node", "20002015", 0);
				DataCollectionManager.Instance.Open_00020_DataCollection = true;
			}
			AFController.AFAchieveUploadMethod(37, "Get");
			// The new home point is 18 units right at a fixed height of 3.45.
			BeActive(transform.position + new Vector3(18f, 3.45f - transform.position.y, 0f));
			// The fifth collection at a generalReward9 panel fires the extra reward events.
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
			GetComponent<Animator>().SetLayerWeight(1, 0f);
			GetComponent<Animator>().SetBool("idle", false);
			GetComponent<Animator>().SetBool("walk", false);
			GetComponent<Animator>().SetBool("run", false);
			// Rebind is guarded so it runs only when an enabled Animator is present.
			if (GetComponent<Animator>() != null && GetComponent<Animator>().enabled == true)
				GetComponent<Animator>().Rebind();
			// The index is saved before HeadWearingNo clears it, so the spin's completion can
			// re-equip.
			int headWearing = PeoplePlayer.instance.GetComponent<BunnyController>().headWearing;
			PeoplePlayer.instance.GetComponent<BunnyController>().HeadWearingNo();
			PeoplePlayer.instance.GetComponent<BunnyController>().Invoke("HeadBack", 0.5f);
			PeoplePlayer.instance.GetComponent<BunnyController>().Invoke("HeadBack", 1.7f);
			PeoplePlayer.instance.GetComponent<BunnyController>().Invoke("HeadBack", 3f);
			PeoplePlayer.instance.GetComponent<BunnyController>().Invoke("HeadBack", 3.1f);
			// The player turns 180° over 0.75 s only when toDriving is above 0.9.
			if (PeoplePlayer.instance.GetComponent<BunnyController>().toDriving > 0.9f)
			{
				PeoplePlayer.instance.transform.DORotate(new Vector3(0f, 0f, 180f), 0.75f);
			}
			// After the 1.2 s spin the animal enters state 6, the first discovery is logged
			// through the layer 9 marker, the idle animation plays and OutOfDanger runs once. Head
			// wear is restored for entries equal to this name with spaces removed and in lower
			// case.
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
				GetComponent<Animator>().SetBool("idle", true);
				walkType = 0;
				GetComponent<Animator>().SetInteger("walkType", walkType);
				OutOfDanger();
				if (headWearing > 0)
				{
					for (int i = 0; i < PeoplePlayer.instance.GetComponent<BunnyController>().headWearWolf.Length; i++)
					{
						if (PeoplePlayer.instance.GetComponent<BunnyController>().headWearWolf[i] == base.name.Replace(" ", string.Empty).ToLower())
						{
							PeoplePlayer.instance.GetComponent<BunnyController>().HeadWearing(i);
						}
					}
				}
			});
		}
		if (!collider.gameObject.name.Contains("animal_footPrint"))
		{
			speed = speedFast;
		}
	}

	public override void BeDanger()
	{
		// Set before the move check, so the next random decision waits 500 steps even when the
		// rest is skipped.
		betTime = 10f;
		if (move)
		{
			return;
		}
		// Clears every pending invoke, including the ThinkWhatToDo repeat started by BeActive.
		CancelInvoke();
		GetComponent<Animator>().SetLayerWeight(1, 1f);
		base.moveState = 4;
		dangeTime = 35f;
		speed = speedFast;
		walkType = 0;
		GetComponent<Animator>().SetInteger("walkType", walkType);
		GetComponent<Animator>().SetBool("idle", false);
		GetComponent<Animator>().SetBool("walk", false);
		GetComponent<Animator>().SetBool("run", false);
		if (base.target == null)
		{
			return;
		}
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
		// faceRight comes from the same target.x > x test, so each branch below ends with
		// speedNormal and dangeTime 0.5. For example, a target on the left gives faceRight false,
		// and then target.x > x is false.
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

	private void OutOfDanger()
	{
		// While run is set, every invoke is cancelled and the method returns.
		if (GetComponent<Animator>().GetBool("run"))
		{
			CancelInvoke();
			return;
		}
		// dangerLimit is 35 on every call, so only the dangeTime > 34.75 check in state 4 can cancel.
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
		// Once hit points are below 1, further damage is ignored.
		if (wolfHitPoint < 1)
		{
			MonoBehaviour.print("Dead");
			return;
		}
		DOTween.Kill(transform);
		CancelInvoke();
		wolfHitPoint -= damageAmount;
		// The last hit is kept for the before-hit health in HitTheAnimal, and the largest hit for
		// the death type: hits of 30 then 10 leave damage at 10 and damageMax at 30.
		damage = damageAmount;
		damageMax = Mathf.Max(damageMax, damageAmount);
		MonoBehaviour.print("Have Done");
	}

	private void HitTheAnimal()
	{
		// With maxPoint 50, 5 left after a hit of 10 gives 15, which is above 10 but not above 25
		// or 40, so the text is "Scary" and wolfHurt[0] shows. A non-empty wolfHurt needs three
		// entries.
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
			// Each call starts its own 4 s reset, and earlier ones are not stopped.
			StartCoroutine(StopAfterHitAnimal());
		}
		// Dies with the largest single hit once health reaches 0.
		if (wolfHitPoint <= 0)
		{
			gameController.fireSound[0].Play();
			BeDie(damageMax);
		}
		else
		{
			base.moveState = 7;
			speed = 0f;
			walkType = 0;
			GetComponent<Animator>().SetInteger("walkType", walkType);
			GetComponent<Animator>().SetBool("idle", false);
			GetComponent<Animator>().SetBool("walk", false);
			GetComponent<Animator>().SetBool("run", false);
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

	public override void BeActive(Vector3 homePos)
	{
		homePosition = homePos;
		GetComponent<Animator>().SetBool("idle", true);
		// Repeats ThinkWhatToDo every 5 s, alongside the betTime countdown.
		InvokeRepeating("ThinkWhatToDo", 0f, 5f);
		scaleTrap.enabled = false;
		capsuleColl.enabled = true;
		base.moveState = 0;
		base.target = null;
		damageMax = 0;
		damage = 0;
		id = 0;
		// Hit points return to hitPoint, and the damage records are cleared so a new round starts
		// fresh.
		wolfHitPoint = hitPoint;
		dangeTime = 0f;
		GetComponent<Animator>().SetLayerWeight(1, 0f);
		GetComponent<Animator>().SetBool("idle", true);
		GetComponent<Animator>().SetBool("walk", false);
		GetComponent<Animator>().SetBool("run", false);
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
		// bHarmful is compared with the character '0'.
		if (bHarmful == '0')
		{
			gameController.EnterTheDangerTrap();
		}
		// When the player is more than 75 units away and no OutOfDanger repeat is running, the
		// animal turns toward the player.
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
		// The 1 s OutOfDanger repeat is scheduled on every call.
		InvokeRepeating("OutOfDanger", 1f, 1f);
	}

	public override void EnterWater()
	{
	}

	public override void OutWater()
	{
	}

	public override bool GetFaceRight()
	{
		return faceRight;
	}

	public override void KillTheDangerAnimal()
	{
		if (base.target != null)
		{
			// Zero scale hides the target, which is then set firing; this animal returns to normal
			// speed and decides again, and target is not cleared.
			base.target.transform.localScale = new Vector3(0f, 0f, 0f);
			base.target.GetComponent<AllCatchAI>().BeFiring();
			speed = speedNormal;
			walkType = 0;
			GetComponent<Animator>().SetInteger("walkType", walkType);
			GetComponent<Animator>().SetBool("run", false);
			ThinkWhatToDo();
		}
	}

	public override float GetDangerAnimalHead()
	{
		// Expects a target that has AllCatchAI and returns the local y of its head.
		return target.GetComponent<AllCatchAI>().head.localPosition.y;
	}
}
