/*
 * Runs one TuziAI through an idle-and-move loop and through its danger, death and catch reactions.
 * ToIdle hands a timed task to SimpleMethods, and the callback calls ToMove or ToIdle again.
 * ToMove takes a target from GameStorage.inst.animalsDict, using the home position's string as the
 * key. It tweens there with DOTween and returns to ToIdle when the tween completes, or falls back
 * to ToRun when no target is found. While _IsDangered is set, FixedUpdate turns the body 45
 * degrees toward its facing and pushes it forward on every physics step, until one of the trigger
 * callbacks calls OutOfTheDanger.
 */
using UnityEngine;
using DG.Tweening;

public class TuziAI : BaseAI
{
	public Animator anim;
	public Vector3 homePosition;

	private float idleWalkTime;
	public float moveX;
	public float moveY;
	public float speed;
	private float speedNormal;
	private float speedDanger;
	private bool faceRight;
	public SphereCollider yujingCircle;
	private AudioSource audioSource;

	private void Awake()
	{
		// Each TuziAI that wakes overwrites this shared static, so with several instances the last
		// one to wake is the one it holds.
		BaseAI.inst = this;
		// A child object named Audio that carries an AudioSource is required. Transform.Find
		// returns null otherwise, and GetComponent would then throw.
		this.audioSource = base.transform.Find("Audio").GetComponent<AudioSource>();
		// If the object starts inactive, Awake runs on the SetActive(true) in BeActive, so
		// position and homePosition are already set when the loop starts.
		this.ToIdle();
	}

	private void FixedUpdate()
	{
		if (this._IsDangered)
		{
			if (this.faceRight)
			{
				base.transform.rotation = Quaternion.Euler(0f, 45f, 0f);
			}
			else
			{
				base.transform.rotation = Quaternion.Euler(0f, -45f, 0f);
			}
			// Translate works in local x, so after the ±45° yaw the body moves diagonally. In
			// FixedUpdate, deltaTime equals the fixed step, so a step of 0.02 at speed 5 moves it
			// 0.1 units.
			this.transform.Translate(UnityEngine.Time.deltaTime * this.speed, 0f, 0f);
		}
		else
		{
			// Outside danger, the input axes are only sampled into moveX and moveY; nothing in
			// this class moves the body from them.
			this.moveX = Input.GetAxis("Horizontal");
			this.moveY = Input.GetAxis("Vertical");
		}
	}

	public void ToIdle()
	{
		this.anim.SetInteger("Move", 0);
		base.StartCoroutine(this.SimpleMethods.TimedTaskModel(new int[]
		{
		2
		}, delegate(int index)
		{
			switch (index)
			{
			case 0:
				// A target is chased only when arrivalDetection is still positive and the
				// dictionary has entries; otherwise the idle loop starts again.
				if (this.arrivalDetection > 0 && (GameStorage.inst.animalsDict != null && GameStorage.inst.animalsDict.Count > 0))
				{
					this.ToMove();
				}
				else
				{
					this.ToIdle();
				}
				break;
			case 1:
				break;
			case 2:
				this.ToMove();
				break;
			default:
				this.ToIdle();
				break;
			}
		}));
	}

	/// <summary>
	/// Despite the name, this stands still ("Move" 0), rearms arrivalDetection to 10, picks a
	/// random facing and goes back to idle.
	/// </summary>
	private void ToRun()
	{
		this.anim.SetInteger("Move", 0);
		base.StartCoroutine(this.SimpleMethods.TimedTaskModel(new int[]
		{
		2
		}, delegate(int index)
		{
			switch (index)
			{
			case 0:
				// Each ToMove call decrements this counter. Ten means ten more lookups in
				// animalsDict before ToMove stops consuming entries and always ends in ToRun.
				this.arrivalDetection = 10;
				// Integer Range(0, 10) yields 0 to 9, so faceRight is true only for 6 to 9, which
				// is four outcomes in ten.
				this.SetFaceRight(Random.Range(0, 10) > 5);
				break;
			case 1:
				this.ToIdle();
				break;
			case 2:
				this.ToIdle();
				break;
			default:
				this.ToIdle();
				break;
			}
		}));
	}

	private void DangerWalk()
	{
		this.anim.SetInteger("Move", 1);
		this.speed = this.speedDanger;
	}

	private void IdleWalk()
	{
		this.anim.SetInteger("Move", 1);
		this.speed = this.speedNormal;
		// Integer Range excludes the upper bound, so each axis gets a value from -3 to 2. The
		// single timed task then hands control back to ToIdle.
		this.moveX = Random.Range(-3, 3);
		this.moveY = Random.Range(-3, 3);
		base.StartCoroutine(this.SimpleMethods.TimedTaskSingle(this.idleWalkTime, new Tools.BoolFunc(this.ToIdle)));
	}

	private void ToMove()
	{
		this.anim.SetInteger("Move", 1);
		Vector3 target = Vector3.zero;
		if (GameStorage.inst.animalsDict != null)
		{
			if (this.arrivalDetection > 0)
			{
				this.arrivalDetection--;
				// The entry is removed as soon as it is read, so each stored target is used once.
				// The key is Vector3.ToString, so whoever stores entries must format positions the
				// same way.
				if (GameStorage.inst.animalsDict.ContainsKey(this.homePosition.ToString()))
				{
					target = GameStorage.inst.animalsDict[this.homePosition.ToString()];
					this.SimpleMethods.RemoveSingleAnimalData(this.homePosition.ToString());
				}
			}
		}
		// A target exactly at the origin cannot be told apart from no target, so it also leads to
		// ToRun.
		if (target == Vector3.zero)
		{
			this.ToRun();
		}
		else
		{
			// For example, speedNormal 2 with SpeedMask 5 gives 2 × 1.5 = 3; in danger that is
			// scaled again by speedDangerPercent.
			float baseSpeed = this.speedNormal * (1f + 0.1f * GameData.instance.SpeedMask);
			this.speed = baseSpeed * ((!this._IsDangered) ? 1f : this.speedDangerPercent);
			// The duration is distance divided by speed, so the tween runs at constant speed: 6
			// units at speed 3 takes 2 seconds.
			base.transform.DOMove(target, Mathf.Abs(Vector3.Distance(base.transform.position, target) / this.speed), false).OnStart(delegate
			{
				// The facing compares the target with homePosition, not with the current position.
				this.SetFaceRight(target.x - this.homePosition.x > 0f);
			}).OnComplete(delegate
			{
				this.ToIdle();
			});
		}
	}

	public void SetFaceRight(bool right)
	{
		this.faceRight = right;
		if (right)
		{
			base.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		}
		else
		{
			base.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
		}
	}

	public override void SetGone()
	{
		this.anim.SetInteger("Move", 0);
	}

	private void OnTriggerEnter(Collider collider)
	{
		// Unity's Vector3 == compares approximately, so the entered trigger must sit at
		// yujingCircle's position within a tiny tolerance and its name must contain yujing.
		if (this._IsDangered && collider.name.Contains("yujing") && collider.transform.position == this.yujingCircle.gameObject.transform.position)
		{
			this.speed = this.speedNormal;
			this.OutOfTheDanger();
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		// Unlike the enter case, this does not check _IsDangered, so leaving that circle always
		// resets speed and calls OutOfTheDanger.
		if (collider.name.Contains("yujing") && collider.transform.position == this.yujingCircle.gameObject.transform.position)
		{
			this.speed = this.speedNormal;
			this.OutOfTheDanger();
		}
	}

	public override void BeDanger()
	{
		base._IsDangered = true;
		// Stopping the coroutines and killing tweens that target this transform keeps a pending
		// idle callback or DOMove from overriding the flight.
		base.StopAllCoroutines();
		DOTween.Kill(base.transform);
		this.ToRun();
	}

	public override void BeDie(int dieType)
	{
		string skinName = GameData.instance.GetGameSkin();
		this.audioSource.clip = Resources.Load<AudioClip>("Skins/" + skinName + "/Resources/animaldie-tuzi");
		this.audioSource.Play();
		// The task gets delays {1, 1}. Indices 0 and 1 only switch animation, index 2 spawns the
		// reward and hides the object, and index 3 only hides it.
		this.anim.SetInteger("Move", 2);
		base.StartCoroutine(this.SimpleMethods.TimedTaskModel(new int[]
		{
		1,
		1
		}, delegate(int index)
		{
			switch (index)
			{
			case 0:
				this.anim.SetInteger("Move", 0);
				break;
			case 1:
				this.anim.SetInteger("Move", 1);
				break;
			case 2:
				if (dieType == 0)
				{
					DataBase.inst.AddEffectList("effecticon-tuzi", this.transform.position);
				}
				else
				{
					int count = 5;
					// The pre-decrement makes the body run for count 4, 3, 2 and 1, so four
					// diamond effects spawn, not five.
					while (--count > 0)
					{
						string icon = "effectcoin-" + skinName + "/diamond";
						DataBase.inst.AddAnimalList(icon, this.transform.position);
					}
				}
				this.gameObject.SetActive(false);
				break;
			case 3:
				this.gameObject.SetActive(false);
				break;
			}
		}));
	}

	public override void BeCatch()
	{
		string skinName = GameData.instance.GetGameSkin();
		this.audioSource.clip = Resources.Load<AudioClip>("Skins/" + skinName + "/Resources/animalcatch-tuzi");
		this.audioSource.Play();
		// With a drop count of zero or less, no effect spawns, but the pick is still recorded,
		// saved and the object hidden.
		int dropCount = StaticData.catchDropCount;
		for (int i = 0; i < dropCount; i++)
		{
			// With a single drop, x lies within 0.5 instead of 1: the ranges are in ten-thousandths
			// of a unit, so drops land beside the rabbit.
			int minValue = (dropCount != 1) ? (-10000) : (-5000);
			Vector3 position = this.transform.position;
			position.x += UnityEngine.Random.Range(minValue, -minValue) / 10000f;
			// Integer Range excludes the maximum, so z gets -5000 to 4999, which over 10000 is an
			// offset within ±0.5.
			position.z += UnityEngine.Random.Range(-5000, 5000) / 10000f;
			string icon = "effectcoin-" + skinName + "/diamond";
			DataBase.inst.AddAnimalList(icon, position);
		}
		// The pick is recorded under invaderName plus catchName1 and saved before the object is
		// deactivated.
		GameData.instance.AddPacketPicksData(this.invaderName + "_" + StaticData.catchName1);
		GameData.instance.SaveGameData();
		this.gameObject.SetActive(false);
	}

	public override void BeActive(Vector3 homePos)
	{
		// Both the transform and homePosition take the spawn point, and homePosition later forms
		// ToMove's dictionary key and its facing reference.
		base.transform.position = new Vector3(homePos.x, homePos.y, homePos.z);
		this.homePosition = homePos;
		base.gameObject.SetActive(true);
	}

	public override void BeHidden()
	{
		base.gameObject.SetActive(false);
	}
}
