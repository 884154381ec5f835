/*
 * Runs one WolfAI through an idle loop, a danger run and its attack, trap and gold reactions.
 * ToIdle keeps its coroutine in idleTask, and its callbacks call ToMove and ThinkWhatToDo. ToMove
 * tweens to a target in animalsDict, keyed by homePosition, and ends in ToIdle, or sets the
 * running state. While _IsDangered is set, FixedUpdate adds to dangeTime and drives the body
 * forward until 10 seconds pass or a matching trigger calls OutOfDanger. Outside danger it
 * recentres capsuleColl under the Rigidbody's colliders. A collision with Player during danger
 * starts HitTheAnimal.
 */
using UnityEngine;
using DG.Tweening;

public class WolfAI : BaseAI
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
	private int walkType;
	public string wolfName;
	public CapsuleCollider capsuleColl;
	private int damageMax;
	private int damage;
	private float dangeTime;
	public AudioSource audioSource;

	private bool produceDiamond;
	public string trapKillName;
	public int goldGet;
	public int animalGold;
	private Coroutine idleTask;

	private void Awake()
	{
	}

	private void FixedUpdate()
	{
		if (this._IsDangered)
		{
			this.dangeTime += Time.fixedDeltaTime;
			if (this.faceRight)
			{
				base.transform.rotation = Quaternion.Euler(0f, 45f, 0f);
			}
			else
			{
				base.transform.rotation = Quaternion.Euler(0f, -45f, 0f);
			}
			// Adding 1 keeps the wolf moving even at speed 0. At speed 4 with a 0.02 step it moves
			// 0.1 units.
			base.transform.Translate(Time.deltaTime * (this.speed + 1f), 0f, 0f);
			// KillTheDangerAnimal sets dangeTime to 10, so the next physics step in danger ends
			// the run here.
			if (this.dangeTime >= 10f)
			{
				this.OutOfDanger();
			}
		}
		else
		{
			Vector3 centre = Vector3.zero;
			// The positions of every collider under rigidBody are averaged and y is flattened to
			// 0. For example, colliders at x 0 and x 2 put the capsule at x 1.
			Collider[] colliders = this.rigidBody.GetComponentsInChildren<Collider>();
			for (int i = 0; i < colliders.Length; i++)
			{
				centre += colliders[i].transform.position;
			}
			centre /= colliders.Length;
			this.capsuleColl.transform.position = new Vector3(centre.x, 0f, centre.z);
			this.moveX = Input.GetAxis("Horizontal");
			this.moveY = Input.GetAxis("Vertical");
		}
	}

	private void ThinkWhatToDo()
	{
		// Integer Range(0, 5) yields 0 to 4, so values 0 to 3 idle, four chances in five, and only
		// 4 walks.
		this.walkType = UnityEngine.Random.Range(0, 5);
		if (this.walkType < 4)
		{
			this.ToIdle();
		}
		else
		{
			this.ToWalk();
		}
	}

	public override void BrokenTheTrap()
	{
		base.BrokenTheTrap();
		string skinName = GameData.instance.GetGameSkin();
		this.audioSource.clip = Resources.Load<AudioClip>("Skins/" + skinName + "/Resources/animalattacked-wolf");
		this.audioSource.Play();
		// The attacked clip plays at once. The film effect, the trapKillName record, the save, the
		// feedback and the break clip wait for the task's first callback.
		base.StartCoroutine(this.SimpleMethods.TimedTaskModel(new int[]
		{
		10
		}, delegate(int index)
		{
			if (index == 0)
			{
				DataBase.inst.AddAnimalList("effectcoin-" + skinName + "/film", this.transform.position);
				GameData.instance.AddPacketPicksData(this.invaderName + "_" + this.trapKillName);
				GameData.instance.SaveGameData();
				GameStorage.inst.FeedBack("wolf_destroy_trap");
				this.audioSource.clip = Resources.Load<AudioClip>("Skins/" + skinName + "/Resources/animalbreak-wolf");
				this.audioSource.Play();
			}
		}));
	}

	public void ToIdle()
	{
		GameStorage.inst.FeedBack("wolf_stop");
		this.anim.SetInteger("Move", 0);
		// The two delays of 2 and 4 run ToMove, then ThinkWhatToDo. The first may start a tween or
		// ToRun while the second later starts another behaviour; each new idle replaces the last
		// one's task, so one loop runs.
		if (this.idleTask != null)
		{
			base.StopCoroutine(this.idleTask);
		}
		this.idleTask = base.StartCoroutine(this.SimpleMethods.TimedTaskModel(new int[]
		{
		2,
		4
		}, delegate(int index)
		{
			switch (index)
			{
			case 0:
				this.ToMove();
				break;
			case 1:
				this.ThinkWhatToDo();
				break;
			}
		}));
	}

	public void ToWalk()
	{
		this.anim.SetInteger("Move", 1);
		this.speed = this.speedNormal;
		// Each axis gets an integer from -10 to 9 because the upper bound is excluded.
		this.moveX = UnityEngine.Random.Range(-10, 10);
		this.moveY = UnityEngine.Random.Range(-10, 10);
		// This coroutine is not stored in idleTask, so ToIdle's replacement of idleTask does not
		// stop it.
		base.StartCoroutine(this.SimpleMethods.TimedTaskSingle(5f, new Tools.BoolFunc(this.ToIdle)));
	}

	private void ToRun()
	{
		this.anim.SetInteger("Move", 2);
		this.speed = this.speedFast;
		this.walkType = -1;
	}

	private void ToMove()
	{
		this.anim.SetInteger("Move", 0);
		Vector3 target = Vector3.zero;
		// Unlike the other animals, this also requires the dictionary to have entries before it
		// spends a lookup.
		if (GameStorage.inst.animalsDict != null && GameStorage.inst.animalsDict.Count > 0)
		{
			if (this.arrivalDetection > 0)
			{
				this.arrivalDetection--;
				if (GameStorage.inst.animalsDict.ContainsKey(this.homePosition.ToString()))
				{
					string key = this.homePosition.ToString();
					target = GameStorage.inst.animalsDict[key];
					this.SimpleMethods.RemoveSingleAnimalData(this.homePosition.ToString());
					// Setting walkType to -1 marks a dictionary-driven move, a value ThinkWhatToDo
					// never produces.
					this.walkType = -1;
				}
			}
		}
		if (target == Vector3.zero)
		{
			this.ToRun();
		}
		else
		{
			// The tween speed starts from speedFast, so with SpeedMask 2 it is 1.2 × speedFast
			// before any danger scaling.
			float baseSpeed = this.speedFast * (1f + 0.1f * GameData.instance.SpeedMask);
			this.speed = baseSpeed * ((!this._IsDangered) ? 1f : this.speedDangerPercent);
			base.transform.DOMove(target, Mathf.Abs(Vector3.Distance(base.transform.position, target) / this.speed), false).OnStart(delegate
			{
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

	private void OnCollisionEnter(Collision collision)
	{
		if (this._IsDangered && collision.gameObject.name == "Player")
		{
			GameStorage.inst.FeedBack("wolf_attack");
			// Stopping every coroutine also halts the idle loop, so only the hit sequence
			// continues.
			base.StopAllCoroutines();
			this.HitTheAnimal();
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		bool alarmedByOther = this._IsDangered && collider.name != "Player";
		// The name must equal Yujing-stage-x exactly, with x truncated toward zero by the int
		// cast. For example, stage 2 at x 3.7 gives Yujing-2-3, and x -0.5 gives 0.
		if (alarmedByOther && string.Format("Yujing-{0}-{1}", GameData.instance.StageId, (int)collider.transform.position.x) == collider.name)
		{
			this.OutOfDanger();
		}
	}

	private void OutOfDanger()
	{
		// Resetting dangeTime makes the next danger last a full 10 seconds; ToIdle then restarts
		// the loop.
		this.dangeTime = 0f;
		base.OutOfTheDanger();
		this.ToIdle();
	}

	public override void BeDanger()
	{
		// This does not stop coroutines or tweens, so a pending idle callback can still run while
		// the wolf is in danger.
		base._IsDangered = true;
		this.ToRun();
	}

	private void HitTheAnimal()
	{
		// The shared attack flag is set and goldGet is zeroed before the hit animation, and damage
		// is applied only after the task's delay of 3.
		GameStorage.inst.isMonsterAttack = true;
		this.audioSource.clip = Resources.Load<AudioClip>("Skins/" + GameData.instance.GetGameSkin() + "/Resources/wolf-attack");
		this.audioSource.Play();
		Handheld.Vibrate();
		this.SetGoldGet(0);
		this.anim.SetInteger("Hit", 1);
		base.StartCoroutine(this.SimpleMethods.TimedTaskModel(new int[]
		{
		3
		}, delegate(int index)
		{
			if (index == 0)
			{
				this.anim.SetInteger("Hit", 2);
				this.SetWolfDamage(1, this.transform.position);
			}
		}));
	}

	public override void BeActive(Vector3 homePos)
	{
		base.transform.position = new Vector3(homePos.x, homePos.y, homePos.z);
		this.homePosition = homePos;
		base.gameObject.SetActive(true);
	}

	public override void BeHidden()
	{
		base.gameObject.SetActive(false);
	}

	public override bool GetFaceRight()
	{
		bool result = this.faceRight;
		return result;
	}

	public override void KillTheDangerAnimal()
	{
		base.KillTheDangerAnimal();
		// Setting dangeTime to 10 ends the danger run on the next physics step, and goldGet takes
		// the animal's gold value.
		this.dangeTime = 10f;
		this.SetGoldGet(this.GetAnimalGold());
	}

	public void SetGoldGet(int gold)
	{
		this.goldGet = gold;
	}

	public int GetAnimalGold()
	{
		return this.animalGold;
	}

	public override float GetDangerAnimalHead()
	{
		// The head lies 1.36 units ahead in x, the same offset AnimalEnterTheDangerTrap subtracts
		// when placing the body.
		float result = base.transform.position.x + 1.36f;
		return result;
	}

	public override void AnimalEnterTheDangerTrap(Vector3 targetPos)
	{
		base.AnimalEnterTheDangerTrap(targetPos);
		// Turning on isKinematic keeps physics from moving the wolf, and disabling the capsule
		// stops its collisions while it is held in the trap.
		base.GetComponent<Rigidbody>().isKinematic = true;
		this.capsuleColl.enabled = false;
		// There are three bands. Above 3.4, the body goes 1.36 left, so x 5 becomes 3.64. At or
		// below -1.52, it goes 1.36 right. In between, z shifts 1.36 and the body yaws. Every band
		// lowers y by 0.75.
		if (targetPos.x > 3.4f)
		{
			base.transform.position = new Vector3(targetPos.x - 1.36f, targetPos.y - 0.75f, targetPos.z);
		}
		else
		{
			if (targetPos.x > -1.52f)
			{
				base.transform.position = new Vector3(targetPos.x, targetPos.y - 0.75f, targetPos.z + 1.36f);
				base.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
				// Translate is in local space, and after a -90° yaw local x points along world +z,
				// so z ends 2.54 past targetPos.
				base.transform.Translate(1.18f, 0f, 0f);
			}
			else
			{
				base.transform.position = new Vector3(targetPos.x + 1.36f, targetPos.y - 0.75f, targetPos.z);
			}
		}
		this.anim.Play("Walk");
		this.speed = this.speedNormal;
		string skinName = GameData.instance.GetGameSkin();
		this.audioSource.clip = Resources.Load<AudioClip>("Skins/" + skinName + "/Resources/animalbreak-wolf");
		this.audioSource.Play();
		base.StartCoroutine(this.SimpleMethods.TimedTaskModel(new int[]
		{
		9
		}, delegate(int index)
		{
			if (index == 0)
			{
				DataBase.inst.AddAnimalList("effectcoin-" + skinName + "/film", this.transform.position);
			}
		}));
	}
}
