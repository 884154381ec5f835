/*
 * Runs one XieziAI that alternates short idle walks with moves to targets from
 * GameStorage.inst.animalsDict. Awake copies the base walkSpeed and runSpeed into speedNormal and
 * speedDanger. ToIdle's callback spends idleWalkTime one unit per IdleWalk, then resets it and
 * calls ToMove. ToMove tweens to the target keyed by homePosition or falls back to ToRun. Facing
 * is a ±90° roll about z, and danger mode translates along local x on every physics step until a
 * trigger ahead of it at the same z ends it.
 */
using UnityEngine;
using DG.Tweening;

public class XieziAI : BaseAI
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

	private void Awake()
	{
		this.speedNormal = this.walkSpeed;
		this.speedDanger = this.runSpeed;
	}

	private void FixedUpdate()
	{
		if (this._IsDangered)
		{
			if (this.faceRight)
			{
				base.transform.rotation = Quaternion.Euler(0f, 0f, -90f);
			}
			else
			{
				base.transform.rotation = Quaternion.Euler(0f, 0f, 90f);
			}
			this.transform.Translate(UnityEngine.Time.deltaTime * this.speed, 0f, 0f);
		}
		else
		{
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
				// idleWalkTime starts at 0, so the first callback goes straight to ToMove. After
				// that, each ToMove is followed by three idle walks.
				if (this.idleWalkTime > 0f)
				{
					this.idleWalkTime -= 1f;
					this.IdleWalk();
				}
				else
				{
					// Integer Range(3, 4) excludes 4, so this is always 3.
					this.idleWalkTime = UnityEngine.Random.Range(3, 4);
					this.ToMove();
				}
				break;
			case 1:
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
				// Twenty gives ToMove twenty more dictionary lookups before it falls back to ToRun
				// on every call.
				this.arrivalDetection = 20;
				this.SetFaceRight(UnityEngine.Random.Range(0, 10) > 5);
				break;
			case 1:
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
		this.anim.SetInteger("Move", 3);
		// The walk runs at a third of speedNormal, so 6 becomes 2. Each axis gets 0 to 2, and the
		// timed task returns to ToIdle.
		this.speed = this.speedNormal / 3f;
		this.moveX = UnityEngine.Random.Range(0, 3);
		this.moveY = UnityEngine.Random.Range(0, 3);
		base.StartCoroutine(this.SimpleMethods.TimedTaskSingle(3f, new Tools.BoolFunc(this.ToIdle)));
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
				if (GameStorage.inst.animalsDict.ContainsKey(this.homePosition.ToString()))
				{
					target = GameStorage.inst.animalsDict[this.homePosition.ToString()];
					this.SimpleMethods.RemoveSingleAnimalData(this.homePosition.ToString());
				}
			}
		}
		if (target == Vector3.zero)
		{
			this.ToRun();
		}
		else
		{
			float baseSpeed = this.speedNormal * (1f + 0.1f * GameData.instance.SpeedMask);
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
			base.transform.rotation = Quaternion.Euler(0f, 0f, -90f);
		}
		else
		{
			base.transform.rotation = Quaternion.Euler(0f, 0f, 90f);
		}
	}

	public override void SetGone()
	{
		this.anim.SetInteger("Move", 0);
	}

	private void OnCollisionEnter(Collision collision)
	{
		// The chance roll compares 50 × step × speed with Range(0, 100), which yields 0 to 99. At
		// a 0.02 step and speed 10 the left side is 10, so rolls 11 to 99 pass. At speed 100 or
		// more the check never passes.
		if (collision.gameObject.name == "case" && 50f * Mathf.Abs(UnityEngine.Time.fixedDeltaTime * base.GetComponent<Rigidbody>().velocity.magnitude) < UnityEngine.Random.Range(0, 100))
		{
			// The effect spawns at the first contact point, jittered by up to 0.3 in x and y.
			// Objects named EffectList and Player must exist, because GameObject.Find returns null
			// otherwise.
			UnityEngine.Object.Instantiate(Resources.Load("Prefabs/EffectPell"), collision.contacts[0].point + new Vector3(UnityEngine.Random.Range(-0.3f, 0.3f), UnityEngine.Random.Range(-0.3f, 0.3f), 0f), Quaternion.Euler(0f, 0f, 0f), GameObject.Find("EffectList").transform);
			GameObject.Find("Player").GetComponent<Rigidbody>().AddForce(0f, 0f, -1f, ForceMode.VelocityChange);
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		// Danger ends only for a trigger whose name contains Yujing, whose z equals exactly, and
		// which lies on the side the body faces.
		if (collider.name.Contains("Yujing") && collider.transform.position.z == this.transform.position.z && (this.faceRight && collider.transform.position.x - this.transform.position.x > 0f || !this.faceRight && collider.transform.position.x - this.transform.position.x < 0f))
		{
			this.OutOfTheDanger();
		}
		// This only turns a left-facing body to the right; a right-facing one keeps its facing.
		if (!this.faceRight && collider.name.Contains("Tubiao-Xieizi"))
		{
			this.SetFaceRight(!this.faceRight);
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.name.Contains("yujing"))
		{
			// Leaving the trigger restores walking speed but does not end danger.
			this.speed = this.speedNormal;
		}
	}

	public override void BeDanger()
	{
		base._IsDangered = true;
		this.ToRun();
	}

	public override void BeDie(int dieType)
	{
		string skinName = GameData.instance.GetGameSkin();
		AudioSource audioSource = base.GetComponent<AudioSource>();
		// The AudioSource is optional here, and the sound is skipped when it is missing.
		if (audioSource != null)
		{
			audioSource.clip = Resources.Load<AudioClip>("Skins/" + skinName + "/Resources/animaldie-xieizi");
			audioSource.Play();
		}
		this.anim.Play("Die");
		base.StartCoroutine(this.SimpleMethods.TimedTaskModel(new int[]
		{
		2
		}, delegate(int index)
		{
			switch (index)
			{
			case 0:
				return;
			// Index 0 does nothing. The pre-decrement loop runs for count 4, 3, 2 and 1, adding
			// four entries before the object is hidden.
			case 1:
				if (dieType == 0)
				{
					DataBase.inst.AddEffectList("effecticon-xieizi", this.transform.position);
				}
				else
				{
					int count = 5;
					while (--count > 0)
					{
						DataBase.inst.AddAnimalList(string.Empty, this.transform.position);
					}
				}
				this.gameObject.SetActive(false);
				break;
			case 2:
				this.gameObject.SetActive(false);
				break;
			}
		}));
	}

	public override void BeCatch()
	{
		string skinName = GameData.instance.GetGameSkin();
		AudioSource audioSource = base.GetComponent<AudioSource>();
		if (audioSource != null)
		{
			audioSource.clip = Resources.Load<AudioClip>("Skins/" + skinName + "/Resources/animaldie-xieizi");
			audioSource.Play();
		}
		int dropCount = StaticData.catchDropCount;
		for (int i = 0; i < dropCount; i++)
		{
			// The bound is -5000 for exactly one drop and -10000 otherwise, so x offsets stay
			// within ±0.5 or ±1 and z within ±0.5.
			int minValue = (dropCount != 1) ? (-10000) : (-5000);
			Vector3 position = this.transform.position;
			position.x += UnityEngine.Random.Range(minValue, -minValue) / 10000f;
			position.z += UnityEngine.Random.Range(-5000, 5000) / 10000f;
			DataBase.inst.AddAnimalList(string.Empty, position);
		}
		GameData.instance.AddPacketPicksData(this.invaderName + "_" + StaticData.catchName1);
		GameData.instance.SaveGameData();
		this.gameObject.SetActive(false);
	}

	public override void BeActive(Vector3 homePos)
	{
		// homePosition becomes ToMove's dictionary key and its facing reference.
		base.transform.position = new Vector3(homePos.x, homePos.y, homePos.z);
		this.homePosition = homePos;
		base.gameObject.SetActive(true);
	}

	public override void BeHidden()
	{
		base.gameObject.SetActive(false);
	}
}
