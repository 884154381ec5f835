/*
 * Drives Laola's movement, needs and sleep cycle around PeoplePlayer. A one-frame-delayed setup
 * places her beside PeoplePlayer and fills her and Ran's food and water. It then starts a
 * once-a-second tick that drains both, tries auto eating at the camp, and switches between
 * sleeping at night and following by day. The integer actionType is the shared state: ToIdle,
 * ToSleep, ToFollowEd, ToRun, GoToSleep and GoToObject set it. FixedUpdate calls CountMoveXY every
 * physics step to turn that state into moveX and moveY, which become the rigidbody velocity scaled
 * by walkSpeed. Nothing moves until initEnd is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class LaolaPlayer : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so the last LaolaPlayer to wake is the one that every LaolaPlayer.instance
	/// reference in this class reaches.
	/// </summary>
	public static LaolaPlayer instance;

	private PeoplePlayer edPlayer;

	private Animator anim;

	/// <summary>
	/// Set at the end of InitParam; FixedUpdate, EnterWater and OutWater do nothing until it is
	/// true.
	/// </summary>
	public bool initEnd;

	/// <summary>
	/// Camp used by the auto eat, drink and firewood steps; while it is null the eat and drink
	/// steps count as failed.
	/// </summary>
	public BaseYingdiWupi lastYingdi;

	public int lastYingdiHashCode;

	public FireWupi lastFire;

	public int lastFireHashCode;

	public bool followEd;

	/// <summary>
	/// State value: 0 idle, 1 asleep, 2 following, 3 walking to walkTargetPosition, 4 running; -1
	/// makes FixedUpdate skip movement and GoToSleep return at once.
	/// </summary>
	private int actionType;

	private float actionTimeCount;

	private float actionTimeMax;

	private float countTimeMax;

	private float countTime;

	/// <summary>
	/// In mode 2, false holds Laola still; in mode 3, true keeps her homing on the target instead
	/// of going idle on arrival.
	/// </summary>
	private bool walkFollowTarget;

	/// <summary>
	/// Destination for modes 2 and 3; mode 2 uses PeoplePlayer's position instead while followEd is
	/// set.
	/// </summary>
	private Vector3 walkTargetPosition;

	/// <summary>
	/// Per-axis direction of -1, 0 or 1 (RunAway writes 1 directly); FixedUpdate multiplies it by
	/// walkSpeed to get the velocity.
	/// </summary>
	private float moveX;

	private float moveY;

	private float walkSpeed;

	private bool faceRight;

	public List<int> lastSeaEnterHashCode;

	private bool intoWater;

	public SpriteRenderer shadow;

	public SpriteRenderer[] buttomLegs;

	public GameObject enterWaterFollower;

	public PeopleSound peopleSound;

	private bool tempBool;

	public bool canMove;

	public bool isSit;

	public bool edNear;

	public bool hungRan;

	public SpriteRenderer carrySprite;

	public GameObject hungBabyTrigger;

	public GameObject buttons;

	private Rigidbody rigidBody;

	private float laolaShiwuMax;

	private float laolaWaterMax;

	private float ranShiwuMax;

	private float ranWaterMax;

	public float currentLaolaShiwu;

	public float currentLaolaWater;

	public float currentRanShiwu;

	public float currentRanWater;

	private float countShiwuTime;

	public Transform laolaBloodTarget;

	public Transform ranBloodTarget;

	/// <summary>
	/// A set fail flag stops its auto step from being retried on later ticks; ClearAutoEatDrinkFail
	/// resets the three eat and drink flags but not autoGiveFireWordFail.
	/// </summary>
	private bool autoEatLaolaFail;

	private bool autoEatRanFail;

	private bool autoDrinkFail;

	private bool autoGiveFireWordFail;

	private bool runAwayByDanger;

	/// <summary>
	/// True during the two seconds RunAway waits after the run ends.
	/// </summary>
	private bool runAwayWait;

	private float runAwayTime;

	private float runTotalDangerTime;

	public Transform mousePoint;

	private string nextSpeakWord;

	private int loseRanNumCount;

	private bool isTalking;

	private CharacterController charater;

	public bool willShowBirdEyes;

	public void SetTalking(bool talking)
	{
		this.isTalking = talking;
	}

	/// <summary>
	/// Only the rigidbody and the singleton are set here; everything that reads other objects waits
	/// in InitParam.
	/// </summary>
	private void Awake()
	{
		this.rigidBody = base.gameObject.GetComponent<Rigidbody>();
		LaolaPlayer.instance = this;
		base.StartCoroutine(this.InitParam());
	}

	private IEnumerator InitParam()
	{
		Debug.Log("laola is awake");
		// The one-frame wait lets the other scene objects run their own Awake before
		// PeoplePlayer.instance and LaolaManager.instance are read below.
		yield return null;
		this.edPlayer = PeoplePlayer.instance;
		this.anim = base.GetComponent<Animator>();
		// With these maxes and a drain of 1 per tick, Laola's food first falls below half on the
		// 76th tick (74 of 150) and her water on the 61st (59 of 120), which is when
		// AutoEatSomeThing first acts.
		this.InitShiwuWater(150f, 120f, 150f, 120f);
		this.walkSpeed = 2f + PeoplePlayer.instance.baseSpeed;
		this.canMove = true;
		// Starts one unit to the left of PeoplePlayer, with Ran's object on the same spot.
		base.transform.position = this.edPlayer.transform.position + new Vector3(-1f, 0f, 0f);
		LaolaManager.instance.ranPlayer.transform.position = base.transform.position;
		this.walkFollowTarget = true;
		this.initEnd = true;
		// actionType is still 0 here, so ToFollowEd takes its follow branch and sets mode 2.
		this.ToFollowEd();
		// The first tick runs one second from now, then every second.
		base.InvokeRepeating("CountNPCShiwuAndWater", 1f, 1f);
		yield break;
	}

	/// <summary>
	/// Drains food and water by 1 with a floor of 0 (Ran's only while hungRan is set), tries auto
	/// eating, then applies the night or day rule.
	/// </summary>
	private void CountNPCShiwuAndWater()
	{
		this.countShiwuTime += 1f;
		this.currentLaolaShiwu = Mathf.Max(this.currentLaolaShiwu - 1f, 0f);
		this.currentLaolaWater = Mathf.Max(this.currentLaolaWater - 1f, 0f);
		if (this.hungRan)
		{
			this.currentRanShiwu = Mathf.Max(this.currentRanShiwu - 1f, 0f);
			this.currentRanWater = Mathf.Max(this.currentRanWater - 1f, 0f);
		}
		this.AutoEatSomeThing();
		if (GameTimeManager.instance.isNight)
		{
			this.AutoAddFireWood();
			// Only an idle or following Laola is sent to sleep; the other modes are left alone.
			if (this.actionType == 0 || this.actionType == 2)
			{
				LaolaManager.instance.GoToSleep(base.transform.position, this.faceRight);
			}
		}
		else if (this.actionType == 1)
		{
			// ToWakeUp must come first: it sets actionType to 0, so ToFollowEd then enters its
			// mode 2 branch instead of the branch for a sleeping Laola.
			this.ToWakeUp();
			this.walkFollowTarget = true;
			this.ToFollowEd();
		}
	}

	/// <summary>
	/// With mustSpeak the text is shown on the result board at once and not kept; otherwise it is
	/// only stored.
	/// </summary>
	public void SetNextSpeakWord(string text, bool mustSpeak)
	{
		this.nextSpeakWord = text;
		if (mustSpeak)
		{
			SetResultBoard.instance.ShowText(this.nextSpeakWord);
			this.nextSpeakWord = null;
		}
	}

	public void CleanNextSpeakWord()
	{
		this.nextSpeakWord = null;
	}

	public void ClearAutoEatDrinkFail()
	{
		this.autoEatLaolaFail = false;
		this.autoEatRanFail = false;
		this.autoDrinkFail = false;
	}

	/// <summary>
	/// Each check fires below half of its max and tries the camp once; the outcome sets the fail
	/// flag and picks the spoken line. Success leaves the flag false, so a need still under half
	/// tries again on the next tick.
	/// </summary>
	private void AutoEatSomeThing()
	{
		if (!this.autoEatLaolaFail && this.GetShiwuBili() < 0.5f)
		{
			// A null lastYingdi short-circuits to failure without calling the camp.
			this.autoEatLaolaFail = this.lastYingdi == null || !this.lastYingdi.LaolaAutoEatShiwu(0);
			this.LaolaTalk(this.autoEatLaolaFail ? DeyeTalkType.DieEat0 : DeyeTalkType.Eat);
		}
		// Ran's food is checked only while Ran is carried, matching the drain.
		if (this.hungRan && !this.autoEatRanFail && this.GetRanShiwuBili() < 0.5f)
		{
			this.autoEatRanFail = this.lastYingdi == null || !this.lastYingdi.LaolaAutoEatShiwu(1);
			this.LaolaTalk(this.autoEatRanFail ? DeyeTalkType.RanEat0 : DeyeTalkType.Eat);
		}
		if (!this.autoDrinkFail && this.GetWaterBili() < 0.5f)
		{
			this.autoDrinkFail = this.lastYingdi == null || !this.lastYingdi.LaolaAutoEatWater(0);
			this.LaolaTalk(this.autoDrinkFail ? DeyeTalkType.DieWater0 : DeyeTalkType.Drink);
		}
	}

	/// <summary>
	/// Runs at night only; once the camp refuses, no more firewood is asked for while the flag
	/// stays set. A null camp is skipped without setting the flag.
	/// </summary>
	private void AutoAddFireWood()
	{
		if (!this.autoGiveFireWordFail && this.lastYingdi != null)
		{
			this.autoGiveFireWordFail = !this.lastYingdi.LaolaAutoGiveFireWood();
		}
	}

	/// <summary>
	/// Stays in mode 4 while Laola is within distance of where the run began, forcing moveX and
	/// moveY to 1 each physics step so she heads toward positive x and y. Leaving mode 4 by any
	/// other path also ends the loop.
	/// </summary>
	private IEnumerator RunAway(float distance)
	{
		Debug.Log("Laola 开始跑了!");
		yield return null;
		this.walkFollowTarget = false;
		Vector3 origin = base.transform.position;
		while (this.actionType == 4)
		{
			if (Vector3.Distance(origin, base.transform.position) > distance)
			{
				// Crossing the distance switches to idle, which zeroes the movement the loop had
				// forced.
				this.ToIdle();
				break;
			}
			this.moveY = (this.moveX = 1f);
			yield return new WaitForFixedUpdate();
		}
		// After the run, a two-second pause flagged by runAwayWait comes before the reaction: a
		// random voice line while Ran is carried, otherwise a task button refresh.
		this.runAwayWait = true;
		yield return new WaitForSeconds(2f);
		this.runAwayWait = false;
		Debug.Log("Laola 跑完了!");
		if (LaolaPlayer.instance.hungRan)
		{
			LaolaSpeakAfterRanLose();
		}
		else
		{
			NewTask.instance.CheckTaskBtnShow();
		}
		yield break;
	}

	/// <summary>
	/// Picks a spot about distance away: first among usable camps of the five listed growTips
	/// types, then, if none fits, a point at a random angle.
	/// </summary>
	private void ChoseRunPoint(float distance)
	{
		int angle = UnityEngine.Random.Range(0, 360);
		// nearestDistance stays 10000 while nothing is chosen, so the first candidate in range is always
		// taken, a Shadow camp too.
		growTips point = growTips.Shadow;
		List<growTips> usableCamps = new List<growTips>();
		BaseYingdiWupi baseYingdiWupi = YingdiContorl.instance.GetYingdiWupi(growTips.Shadow);
		if (baseYingdiWupi != null && baseYingdiWupi.CanUse())
		{
			usableCamps.Add(growTips.Shadow);
		}
		baseYingdiWupi = YingdiContorl.instance.GetYingdiWupi(growTips.Shadow_Small);
		if (baseYingdiWupi != null && baseYingdiWupi.CanUse())
		{
			usableCamps.Add(growTips.Shadow_Small);
		}
		baseYingdiWupi = YingdiContorl.instance.GetYingdiWupi(growTips.Shadow_B);
		if (baseYingdiWupi != null && baseYingdiWupi.CanUse())
		{
			usableCamps.Add(growTips.Shadow_B);
		}
		baseYingdiWupi = YingdiContorl.instance.GetYingdiWupi(growTips.ZuoWeiDi);
		if (baseYingdiWupi != null && baseYingdiWupi.CanUse())
		{
			usableCamps.Add(growTips.ZuoWeiDi);
		}
		baseYingdiWupi = YingdiContorl.instance.GetYingdiWupi(growTips.DiaoDileixiao_Dose);
		if (baseYingdiWupi != null && baseYingdiWupi.CanUse())
		{
			usableCamps.Add(growTips.DiaoDileixiao_Dose);
		}
		float nearestDistance = 10000f;
		if (usableCamps.Count > 0)
		{
			// Up to 30 random camp types times 10 queries each, so 300 lookups at most. A
			// candidate counts when its chosen usable point lies between distance - 0.4 and
			// distance + 0.2 from Laola; for distance 3 that window is 2.6 to 3.2, and the nearest
			// such candidate wins.
			for (int i = 0; i < 30; i++)
			{
				growTips tips = usableCamps[UnityEngine.Random.Range(0, usableCamps.Count)];
				for (int j = 0; j < 10; j++)
				{
					BaseYingdiWupi candidateCamp = YingdiContorl.instance.GetYingdiWupi(tips, null, angle, distance - 0.2f);
					if (candidateCamp != null)
					{
						Vector3 position = candidateCamp.GetComponent<YingdiTrigger>().GetRandomUseableTransform().position;
						float candidateDistance = Vector3.Distance(position, LaolaPlayer.instance.transform.position);
						if (candidateDistance > distance - 0.4f && candidateDistance < distance + 0.2f)
						{
							float distanceToCandidate = Vector3.Distance(LaolaPlayer.instance.transform.position, position);
							if (nearestDistance > distanceToCandidate)
							{
								point = tips;
								nearestDistance = distanceToCandidate;
							}
						}
					}
				}
			}
		}
		// A camp was found; its YingdiPoint is handed to GoToObject as the target.
		if (nearestDistance < 10000f)
		{
			YingdiPoint yingdiPoint = new YingdiPoint(point);
			base.StartCoroutine(this.GoToObject(yingdiPoint, null, false));
			return;
		}
		// Turns degrees into radians and rounds each offset to whole units. For angle 90 and
		// distance 3: sin gives 3 and cos gives 0, so the offset is (3, 0).
		Vector2 offset = new Vector2(Mathf.RoundToInt(Mathf.Sin(angle / 360f * Mathf.PI * 2f) * distance), Mathf.RoundToInt(Mathf.Cos(angle / 360f * Mathf.PI * 2f) * distance));
		// The offset is added to x and y only; the Vector2 carries no z.
		Vector2 destination = new Vector2(LaolaPlayer.instance.transform.position.x + offset.x, LaolaPlayer.instance.transform.position.y + offset.y);
		base.StartCoroutine(this.GoToObject(destination, null, false));
	}

	/// <summary>
	/// Velocity is rebuilt every physics step from CountMoveXY, so any other write to
	/// rigidBody.velocity is overwritten on the next step while initEnd is set and actionType is
	/// not -1.
	/// </summary>
	private void FixedUpdate()
	{
		if (this.initEnd && this.actionType != -1)
		{
			this.CountMoveXY();
			this.rigidBody.velocity = new Vector2(this.moveX * this.walkSpeed, this.moveY * this.walkSpeed);
		}
	}

	/// <summary>
	/// Turns the current mode into a direction and a speed. Only modes 2 and 3 compute movement;
	/// other modes keep whatever moveX and moveY already hold, and the method ends by updating the
	/// facing unless the HuDunPunish branch returns early.
	/// </summary>
	private void CountMoveXY()
	{
		if (this.actionType == 2)
		{
			if (this.walkFollowTarget)
			{
				Vector3 position = this.walkTargetPosition;
				if (LaolaPlayer.instance.followEd)
				{
					position = PeoplePlayer.instance.transform.position;
				}
				Vector3 toTarget = position - LaolaPlayer.instance.transform.position;
				// Dividing by the absolute value leaves only the sign, -1 or 1 (0 when level). Each axis then
				// moves at full walkSpeed, so travel is diagonal until the target is reached.
				this.moveX = toTarget.x == 0f ? 0f : toTarget.x / Mathf.Abs(toTarget.x);
				this.moveY = toTarget.y == 0f ? 0f : toTarget.y / Mathf.Abs(toTarget.y);
				// Stop radius: half the follow range for a fixed target, or the near range when
				// following PeoplePlayer, which also resets walkSpeed to the base follow speed.
				float distance = PeopleUI.instance.followRange * 0.5f;
				if (LaolaPlayer.instance.followEd)
				{
					distance = PeopleUI.instance.followNearRange;
					this.walkSpeed = 2f + PeoplePlayer.instance.baseSpeed;
				}
				// Distances are compared per axis, so the stop zone is a square of half-width
				// distance rather than a circle.
				Vector3 gap = position - base.transform.position;
				if (gap.x < 0f)
				{
					gap.x = -gap.x;
				}
				if (gap.y < 0f)
				{
					gap.y = -gap.y;
				}
				if (gap.x < distance && gap.y < distance)
				{
					// Inside the square, Laola goes idle only if (the bird-eyes flag is set or she
					// is within 1.2 of PeoplePlayer) and (she is within followRange of
					// PeoplePlayer or HuDunPunish is set); otherwise she holds still but stays in
					// follow mode.
					if ((this.willShowBirdEyes || Vector3.Distance(base.transform.position, PeoplePlayer.instance.transform.position) < 1.2f) && (Vector3.Distance(base.transform.position, PeoplePlayer.instance.transform.position) < PeopleUI.instance.followRange || MonsterProps.HuDunPunish))
					{
						this.ToIdle();
					}
					else
					{
						this.moveX = (this.moveY = 0f);
					}
				}
				else
				{
					// Outside the square with HuDunPunish set, a stop radius over 2 ends following
					// at once, and the return skips the facing update.
					if (distance > 2f && MonsterProps.HuDunPunish)
					{
						this.ToIdle();
						return;
					}
					// Speed while away: with the bird-eyes flag and a non-kinematic body,
					// walkSpeed eases toward 2, at rate 7.5 from above 10 and 5 otherwise. A
					// radius of at most 0.65 sets the speed directly; for example 0.5 gives 1 plus
					// baseSpeed. A larger radius eases it toward 2 plus baseSpeed.
					if (LaolaPlayer.instance.willShowBirdEyes)
					{
						if (!LaolaPlayer.instance.GetComponent<Rigidbody>().isKinematic)
						{
							if (this.walkSpeed > 10f)
							{
								this.walkSpeed = Mathf.Lerp(this.walkSpeed, 2f, 7.5f * Time.deltaTime);
							}
							else
							{
								this.walkSpeed = Mathf.Lerp(this.walkSpeed, 2f, 5f * Time.deltaTime);
							}
						}
					}
					else if (distance * 2f <= 1.3f)
					{
						this.walkSpeed = distance * 2f + PeoplePlayer.instance.baseSpeed;
					}
					else
					{
						this.walkSpeed = Mathf.Lerp(this.walkSpeed, 2f + PeoplePlayer.instance.baseSpeed, 3f * Time.deltaTime);
					}
					// PeoplePlayer's shadow is shown while the flag is set, and eased toward the
					// origin, a 1.8 by 1.2 scale and half-transparent black only while the body is
					// not kinematic; without the flag it is hidden.
					if (LaolaPlayer.instance.willShowBirdEyes)
					{
						PeoplePlayer.instance.shadow.gameObject.SetActive(true);
						if (!LaolaPlayer.instance.GetComponent<Rigidbody>().isKinematic)
						{
							PeoplePlayer.instance.shadow.transform.localPosition = Vector3.Lerp(PeoplePlayer.instance.shadow.transform.localPosition, new Vector3(0f, 0f, 0f), 5f * Time.deltaTime);
							PeoplePlayer.instance.shadow.transform.localScale = Vector3.Lerp(PeoplePlayer.instance.shadow.transform.localScale, new Vector3(1.8f, 1.2f, 1f), 5f * Time.deltaTime);
							PeoplePlayer.instance.shadow.color = Color.Lerp(PeoplePlayer.instance.shadow.color, new Color(0f, 0f, 0f, 0.5f), 5f * Time.deltaTime);
						}
					}
					else
					{
						PeoplePlayer.instance.shadow.gameObject.SetActive(false);
					}
				}
			}
			else
			{
				this.moveX = (this.moveY = 0f);
			}
		}
		// Mode 3 walks at PeoplePlayer's walkSpeed along the axis signs, drops to 1.9 within 0.5
		// of the target, and goes idle within 0.03 only when walkFollowTarget is false.
		if (this.actionType == 3)
		{
			this.walkSpeed = PeoplePlayer.instance.walkSpeed;
			Vector3 toTarget = this.walkTargetPosition - LaolaPlayer.instance.transform.position;
			this.moveX = toTarget.x == 0f ? 0f : toTarget.x / Mathf.Abs(toTarget.x);
			this.moveY = toTarget.y == 0f ? 0f : toTarget.y / Mathf.Abs(toTarget.y);
			if (!this.walkFollowTarget && Vector3.Distance(this.walkTargetPosition, LaolaPlayer.instance.transform.position) < 0.03f)
			{
				this.ToIdle();
			}
			if (Vector3.Distance(this.walkTargetPosition, LaolaPlayer.instance.transform.position) < 0.5f)
			{
				this.walkSpeed = 1.9f;
			}
			if (!this.walkFollowTarget && Vector3.Distance(this.walkTargetPosition, LaolaPlayer.instance.transform.position) < 0.01f)
			{
				this.ToIdle();
			}
		}
		// A zero moveX counts as facing left, so stopping leaves the sprite mirrored to the left.
		this.SetFaceRight(this.moveX > 0f);
	}

	/// <summary>
	/// Writes localScale.x as 1 or -1 only when the facing changes, discarding any other x scale
	/// magnitude.
	/// </summary>
	private void SetFaceRight(bool face)
	{
		if (this.faceRight != face)
		{
			this.faceRight = face;
			Vector3 localScale = base.transform.localScale;
			localScale.x = (!this.faceRight) ? -1 : 1;
			base.transform.localScale = localScale;
		}
	}

	/// <summary>
	/// Reverses EnterWater and is guarded by intoWater, so a repeated call does nothing. The legs
	/// return to local y 0, and the first two are shown again unless Laola sits. The follower gets
	/// identity rotation and rises 0.25, and PeoplePlayer's FollowPosition is switched back on.
	/// </summary>
	public void OutWater()
	{
		if (this.initEnd && this.intoWater)
		{
			this.intoWater = false;
			if (!this.isSit)
			{
				this.buttomLegs[0].gameObject.SetActive(true);
				this.buttomLegs[1].gameObject.SetActive(true);
			}
			foreach (SpriteRenderer spriteRenderer in this.buttomLegs)
			{
				Vector3 localPosition = spriteRenderer.transform.localPosition;
				localPosition.y = 0f;
				spriteRenderer.transform.localPosition = localPosition;
			}
			FollowPosition follower = this.enterWaterFollower.GetComponent<FollowPosition>();
			follower.withRotation = true;
			this.enterWaterFollower.transform.rotation = Quaternion.identity;
			Vector3 position = this.enterWaterFollower.transform.position;
			position.y += 0.25f;
			this.enterWaterFollower.transform.position = position;
			this.edPlayer.GetComponent<FollowPosition>().enabled = true;
		}
	}

	/// <summary>
	/// Hides the first two legs unless Laola sits, so buttomLegs needs at least two entries, then
	/// lowers every leg to local y -1.
	/// </summary>
	public void EnterWater()
	{
		if (this.initEnd && !this.intoWater)
		{
			this.intoWater = true;
			if (!this.isSit)
			{
				this.buttomLegs[0].gameObject.SetActive(false);
				this.buttomLegs[1].gameObject.SetActive(false);
			}
			int i = 0;
			int legCount = this.buttomLegs.Length;
			while (i < legCount)
			{
				Vector3 localPosition = this.buttomLegs[i].transform.localPosition;
				localPosition.y = -1f;
				this.buttomLegs[i].transform.localPosition = localPosition;
				i++;
			}
			// The follower stops copying rotation and PeoplePlayer's FollowPosition is switched
			// off. The follower is then placed 0.25 below PeoplePlayer, or at its own target plus
			// offset when isSelf is set.
			FollowPosition follower = this.enterWaterFollower.GetComponent<FollowPosition>();
			follower.withRotation = false;
			this.edPlayer.GetComponent<FollowPosition>().enabled = false;
			if (!follower.isSelf)
			{
				this.enterWaterFollower.transform.position = new Vector3(this.edPlayer.transform.position.x, this.edPlayer.transform.position.y - 0.25f);
			}
			else
			{
				this.enterWaterFollower.transform.position = follower.target.position + follower.offset;
			}
		}
	}

	/// <summary>
	/// moveX and moveY are passed to EasyJoystick before they are zeroed, so it receives the last
	/// walking direction; ToIdle and ToRun do the same.
	/// </summary>
	private void ToSleep()
	{
		this.actionType = 1;
		EasyJoystick.instance.SetMove(this.moveX, this.moveY);
		this.shadow.gameObject.SetActive(false);
		if (AnimationPlay.GetBool(this.anim, "walk", false))
		{
			AnimationPlay.SetBool(this.anim, "walk", false);
		}
		if (AnimationPlay.GetBool(this.anim, "idle", true))
		{
			AnimationPlay.SetBool(this.anim, "idle", false);
		}
		if (!AnimationPlay.GetBool(this.anim, "sleep", false))
		{
			AnimationPlay.SetBool(this.anim, "sleep", true);
		}
		AudioControl.instance.ShuijiaoPlay();
		this.walkFollowTarget = false;
		this.walkTargetPosition = base.transform.position;
		this.moveX = (this.moveY = 0f);
	}

	/// <summary>
	/// Acts only from sleep (1) or -1, and -1 also stops the audio first.
	/// </summary>
	public void ToWakeUp()
	{
		if (this.actionType == 1 || this.actionType == -1)
		{
			if (this.actionType == -1)
			{
				AnimationPlay.StopAudio();
			}
			this.LaolaTalk(DeyeTalkType.Wakeup);
			this.actionType = 0;
			this.shadow.gameObject.SetActive(true);
			if (AnimationPlay.GetBool(this.anim, "walk", false))
			{
				AnimationPlay.SetBool(this.anim, "walk", false);
			}
			if (AnimationPlay.GetBool(this.anim, "idle", false))
			{
				AnimationPlay.SetBool(this.anim, "idle", false);
			}
			if (AnimationPlay.GetBool(this.anim, "sleep", true))
			{
				AnimationPlay.SetBool(this.anim, "sleep", false);
			}
			this.walkFollowTarget = false;
			this.walkTargetPosition = base.transform.position;
			this.moveX = (this.moveY = 0f);
			// actionType is already 0 here, so ToIdle returns without touching the animator, and
			// the flags stay as set above.
			this.ToIdle();
		}
	}

	/// <summary>
	/// The guard makes a second call do nothing. Setting 0 before CountMoveXY means that call
	/// computes no movement and only refreshes the facing.
	/// </summary>
	private void ToIdle()
	{
		if (this.actionType != 0)
		{
			this.actionType = 0;
			EasyJoystick.instance.SetMove(this.moveX, this.moveY);
			this.shadow.gameObject.SetActive(true);
			if (AnimationPlay.GetBool(this.anim, "walk", false))
			{
				AnimationPlay.SetBool(this.anim, "walk", false);
			}
			if (!AnimationPlay.GetBool(this.anim, "idle", false))
			{
				AnimationPlay.SetBool(this.anim, "idle", true);
			}
			if (AnimationPlay.GetBool(this.anim, "sleep", true))
			{
				AnimationPlay.SetBool(this.anim, "sleep", false);
			}
			this.moveX = (this.moveY = 0f);
			this.CountMoveXY();
		}
	}

	/// <summary>
	/// Sets only the mode and the walk animation; the direction comes from RunAway, which writes
	/// moveX and moveY every physics step.
	/// </summary>
	private void ToRun()
	{
		this.actionType = 4;
		EasyJoystick.instance.SetMove(this.moveX, this.moveY);
		this.shadow.gameObject.SetActive(true);
		if (!AnimationPlay.GetBool(this.anim, "walk", false))
		{
			AnimationPlay.SetBool(this.anim, "walk", true);
		}
		if (AnimationPlay.GetBool(this.anim, "idle", true))
		{
			AnimationPlay.SetBool(this.anim, "idle", false);
		}
		if (AnimationPlay.GetBool(this.anim, "sleep", false))
		{
			AnimationPlay.SetBool(this.anim, "sleep", false);
		}
		this.CountMoveXY();
	}

	/// <summary>
	/// Returns true only when actionType is -1 or Laola falls asleep during this call, which
	/// happens within 0.4 of pos. Farther away she walks there in mode 3 and false is returned, so
	/// the call must be repeated. For example, 0.3 away sleeps at once, while 1.0 away starts
	/// walking; an already sleeping Laola gets false.
	/// </summary>
	public bool GoToSleep(Vector3 pos, bool face)
	{
		if (this.actionType == -1)
		{
			return true;
		}
		// walkFollowTarget true keeps mode 3 homing after arrival instead of going idle, leaving
		// the switch to sleep to a later call.
		this.walkFollowTarget = true;
		this.walkTargetPosition = pos;
		PeoplePlayer.instance.SetFaceRight(face);
		if (this.actionType != 1)
		{
			if (Vector3.Distance(base.transform.position, this.walkTargetPosition) < 0.4f)
			{
				PeoplePlayer.instance.SetFaceRight(face);
				this.ToSleep();
				return true;
			}
			this.actionType = 3;
		}
		return false;
	}

	/// <summary>
	/// From sleep or -1 it only resets to idle, restores both walk speeds, fades the scene's
	/// FadeOverlay to transparent, plays Out on every button animator, and returns true. From any
	/// other mode it enters follow mode 2 and returns false.
	/// </summary>
	public bool ToFollowEd()
	{
		if (LaolaPlayer.instance.canMove)
		{
			PeoplePlayer.instance.EnableLowMoveMode(1f, false);
		}
		else
		{
			PeoplePlayer.instance.EnableLowMoveMode(1f, true);
		}
		this.followEd = true;
		PeoplePlayer.instance.shadow.gameObject.SetActive(true);
		if (this.actionType == 1 || this.actionType == -1)
		{
			this.actionType = 0;
			this.walkSpeed = 2f + PeoplePlayer.instance.baseSpeed;
			PeoplePlayer.instance.walkSpeed = 2f + PeoplePlayer.instance.baseSpeed;
			this.walkFollowTarget = true;
			this.walkTargetPosition = PeoplePlayer.instance.transform.position;
			UnityEngine.Object.FindObjectOfType<FadeOverlay>().FadeToTransparent(0.5f);
			Animator[] buttonAnimators = this.buttons.GetComponentsInChildren<Animator>();
			for (int i = 0; i < buttonAnimators.Length; i++)
			{
				buttonAnimators[i].Play("Out");
			}
			return true;
		}
		this.actionType = 2;
		return false;
	}

	/// <summary>
	/// Checks PeoplePlayer's followEd, not this one, and clears isSit before following.
	/// </summary>
	public void MustFollowEd()
	{
		if (!PeoplePlayer.instance.followEd)
		{
			this.isSit = false;
			this.ToFollowEd();
		}
	}

	/// <summary>
	/// The button is hidden unless followVisible is 1, and shown when below maxFollowCount or with
	/// the achievement; AddModes(1) runs in every case. The In bool tracks whether the button is
	/// out, so Play is called only on a change.
	/// </summary>
	public void CheckFollowBtnShow()
	{
		Animator followButton = this.buttons.transform.Find("FollowBtn").GetComponentInChildren<Animator>();
		if (PeoplePlayer.instance.followVisible != 1)
		{
			if (AnimationPlay.GetBool(followButton, "In", false))
			{
				AnimationPlay.SetBool(followButton, "In", false);
				followButton.Play("Out");
			}
		}
		else if (PeoplePlayer.instance.followCount < PeoplePlayer.instance.maxFollowCount || (SteamAchievementWrapperMgr.GetAchievement(SteamAchievementStrings.APIKey_Achievement_F) && SteamAchievementWrapperMgr.GetAchievement(SteamAchievementStrings.APIKey_Achievement_F)))
		{
			if (!AnimationPlay.GetBool(followButton, "In", false))
			{
				this.CheckFollowTip();
				AnimationPlay.SetBool(followButton, "In", true);
				followButton.Play("In");
			}
		}
		else
		{
			this.CheckFollowTip();
		}
		HideButtonsController.instance.AddModes(1);
	}

	/// <summary>
	/// Setting hungRan starts Ran's food and water drain in the tick and the Ran food check in
	/// AutoEatSomeThing.
	/// </summary>
	public void ToHungRan(Sprite ran)
	{
		if (this.carrySprite != null)
		{
			this.carrySprite.gameObject.SetActive(true);
			this.carrySprite.sprite = ran;
		}
		this.hungRan = true;
		this.hungBabyTrigger.SetActive(false);
		this.CheckFollowBtnShow();
		NewTask.instance.CheckTaskBtnShow();
		TalkingTipController.instance.AddTalkingTips(TalkingTipsType.HasHungRan);
	}

	public void ToLoseRan()
	{
		this.hungRan = false;
		if (this.carrySprite != null && !this.carrySprite.sprite.name.Equals("xiaofangxiang"))
		{
			this.carrySprite.gameObject.SetActive(false);
		}
		if (!FamilyData.instance.isInFam)
		{
			this.LaolaTalk(DeyeTalkType.RanDie);
		}
		// The penalty needs at least three losses and a randomly chosen checkpoint that is not
		// played. The count resets only when the penalty applies, so from the third loss on, each
		// loss retries the random pick. For example, losses 3 and 4 that pick played checkpoints
		// charge nothing; loss 5 picking an unplayed one charges 5 and resets the count to 0.
		this.loseRanNumCount++;
		if (this.loseRanNumCount >= 3 && !CheckPoint.instance.checkPoints[UnityEngine.Random.Range(0, CheckPoint.instance.checkPoints.Length)].played)
		{
			this.loseRanNumCount = 0;
			if (ControlManager.GetIosVersion() < 90000)
			{
				MoneyManager.instance.AddDiamond(-5, false, false, true);
				this.LaolaTalk(DeyeTalkType.Cry);
				UITipItemBase.AddTip("损失5钻石", "icon_diamond", null, true);
			}
			else
			{
				string strTip = "丢失5金币";
				MoneyManager.instance.AddMoney(-5, false);
				UITipItemBase.AddTip(strTip, "icon_gold", null, true);
			}
		}
		this.ToIdle();
		this.CheckFollowBtnShow();
		NewTask.instance.CheckTaskBtnShow();
	}

	/// <summary>
	/// type 0 fills Laola's bars and any other value fills Ran's; each bar is capped at its max.
	/// </summary>
	public void AutoEatWuping(float shiwu, float water, int type)
	{
		this.shiwuWuping(shiwu, type);
		this.waterWuping(water, type);
	}

	public void EatWuping(float shiwu, float water, int type, Wuping wp)
	{
		this.shiwuWuping(shiwu, type);
		this.waterWuping(water, type);
		LaolaPlayer.instance.peopleSound.BabyEatSound();
		// Food wins: an item giving both food and water only gets the food line.
		if (shiwu > 0f)
		{
			this.LaolaTalk(DeyeTalkType.EatDriveFood);
		}
		else if (water > 0f)
		{
			this.LaolaTalk(DeyeTalkType.DrinkDriveFood);
		}
	}

	/// <summary>
	/// Ratio of current to max, from 0 to 1; meaningful only after InitShiwuWater has set a nonzero
	/// max.
	/// </summary>
	public float GetShiwuBili()
	{
		return this.currentLaolaShiwu / this.laolaShiwuMax;
	}

	public float GetWaterBili()
	{
		return this.currentLaolaWater / this.laolaWaterMax;
	}

	public float GetRanShiwuBili()
	{
		return this.currentRanShiwu / this.ranShiwuMax;
	}

	public float GetRanWaterBili()
	{
		return this.currentRanWater / this.ranWaterMax;
	}

	/// <summary>
	/// Zeroes both characters' movement fields and plays the drink feedback on both; movement
	/// resumes when something next recomputes moveX and moveY.
	/// </summary>
	public void DrinkWaterEnd()
	{
		this.moveY = 0f;
		this.moveX = 0f;
		PeoplePlayer.instance.moveX = 0f;
		PeoplePlayer.instance.moveY = 0f;
		if (AnimationPlay.GetBool(this.anim, "idle", false))
		{
			AnimationPlay.SetBool(this.anim, "idle", false);
		}
		this.LaolaTalk(DeyeTalkType.Drink);
		AudioControl.instance.GuzhuGetSome();
		PeoplePlayer.instance.Drink();
		PeoplePlayer.instance.peopleSound.BabyEatSound();
		LaolaPlayer.instance.peopleSound.BabyEatSound();
	}

	/// <summary>
	/// Also caches the bar anchor transforms from PeoplePlayer's checkpoint; both characters start
	/// full.
	/// </summary>
	public void InitShiwuWater(float llShiwu, float llWater, float ranShiwu, float ranWater)
	{
		this.laolaBloodTarget = PeoplePlayer.instance.checkpoint.laolaBloodTrans;
		this.ranBloodTarget = PeoplePlayer.instance.checkpoint.ranBloodTrans;
		this.laolaShiwuMax = llShiwu;
		this.laolaWaterMax = llWater;
		this.ranShiwuMax = ranShiwu;
		this.ranWaterMax = ranWater;
		this.currentLaolaShiwu = this.laolaShiwuMax;
		this.currentLaolaWater = this.laolaWaterMax;
		this.currentRanShiwu = this.ranShiwuMax;
		this.currentRanWater = this.ranWaterMax;
	}

	/// <summary>
	/// Skipped when this object also carries PeoplePlayer. The pool starts with five ids and gains
	/// three when Ran's water max is not 1, six when Ran's food max is not 1, and one per played
	/// checkpoint among the first three, which must exist. With the maxes from InitParam and
	/// nothing played, the pool holds 14, each with chance 1/14.
	/// </summary>
	private void LaolaSpeakAfterRanLose()
	{
		if (base.gameObject.GetComponent<PeoplePlayer>() != null)
		{
			return;
		}
		List<int> voiceIds = new List<int>(new int[]
		{
			10001,
			10002,
			10004,
			30001,
			30002
		});
		if (this.ranWaterMax != 1f)
		{
			voiceIds.Add(20001);
			voiceIds.Add(20002);
			voiceIds.Add(20004);
		}
		if (this.ranShiwuMax != 1f)
		{
			voiceIds.Add(11001);
			voiceIds.Add(11002);
			voiceIds.Add(11004);
			voiceIds.Add(21001);
			voiceIds.Add(21002);
			voiceIds.Add(21004);
		}
		if (CheckPoint.instance.checkPoints[0].played)
		{
			voiceIds.Add(40001);
		}
		if (CheckPoint.instance.checkPoints[1].played)
		{
			voiceIds.Add(40002);
		}
		if (CheckPoint.instance.checkPoints[2].played)
		{
			voiceIds.Add(40003);
		}
		int newVoice = voiceIds[UnityEngine.Random.Range(0, voiceIds.Count)];
		this.peopleSound.SwitchAudio(newVoice);
		this.peopleSound.PlayAudio();
	}

	public void LaolaTalk(DeyeTalkType talkType)
	{
		LaolaManager.instance.laolaTalkEnity.LaolaTalk(talkType);
	}

	private void shiwuWuping(float shiwu, int type)
	{
		if (type == 0)
		{
			this.currentLaolaShiwu = Mathf.Min(this.currentLaolaShiwu + shiwu, this.laolaShiwuMax);
		}
		else
		{
			this.currentRanShiwu = Mathf.Min(this.currentRanShiwu + shiwu, this.ranShiwuMax);
		}
	}

	private void waterWuping(float water, int type)
	{
		if (type == 0)
		{
			this.currentLaolaWater = Mathf.Min(this.currentLaolaWater + water, this.laolaWaterMax);
		}
		else
		{
			this.currentRanWater = Mathf.Min(this.currentRanWater + water, this.ranWaterMax);
		}
	}

	/// <summary>
	/// Takes effect one frame after starting. Only a boxed Vector2 sets the destination; any other
	/// target, including a YingdiPoint or null, leaves Laola's current position as the target.
	/// follow becomes walkFollowTarget, so false makes mode 3 end in idle on arrival.
	/// </summary>
	private IEnumerator GoToObject(object target, GameObject obj, bool follow)
	{
		yield return null;
		this.walkFollowTarget = follow;
		this.walkTargetPosition = target is Vector2 ? (Vector3)(Vector2)target : base.transform.position;
		this.actionType = 3;
	}

	private void CheckFollowTip()
	{
	}
}
