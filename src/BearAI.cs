/*
 * Moves an animal with a Rigidbody along x while gravity acts on y, choosing its behaviour from
 * dieDangerAnimal, walkType and the map's flags. FixedUpdate calls ThinkWhatToDo every physics
 * step unless the home state is 2. ThinkWhatToDo picks swimming, fleeing or calm walking from
 * inWater and ifDanger, sets the velocity from preMoveX, and every 2.5 s rolls a random next
 * action through ToIdle, ToWalk, ToMove or BeDanger. A strike from the player's hand starts
 * StopAfterHitAnimal, which kills the animal, strikes back through HitTheAnimal, or makes it run.
 * BeActive and BeHidden switch the renderers, collider and gravity together.
 */
using UnityEngine;
using System.Collections;

public class BearAI : BaseAI
{
    public Animator anim;

    public Rigidbody rigidBody;

    public Vector3 homePosition;

    public float moveX;

    public float moveY;

    /// <summary>
    /// The current horizontal speed; each step sets preMoveX to plus or minus this value. ToWalk
    /// sets it to speedNormal, ToRun and BeDanger set it to speedFast, and ResetSpeed picks one of
    /// the two from ifDanger.
    /// </summary>
    protected float speed;

    protected float speedNormal;

    protected float speedFast;

    protected float speedSlow;

    private bool faceRight;

    /// <summary>
    /// When set during danger, the animal stands still and ThinkWhatToDo returns before the
    /// decision timer counts down.
    /// </summary>
    protected bool isGiveUp;

    /// <summary>
    /// Seconds left until the next random decision. It is reset to 2.5 after each roll, to 3 after
    /// a wall bump and to 0.5 after an attack.
    /// </summary>
    protected float betTime;

    /// <summary>
    /// walkType 0 makes BeActive and BeHidden do nothing. walkType 4 never turns back at x 363.6,
    /// takes triple damage and gets full HP on entering water. walkType 3 keeps the shadow off
    /// while flag 71 is 0.
    /// </summary>
    protected int walkType;

    public string wolfName;

    public CapsuleCollider capsuleColl;

    protected int damageMax;

    /// <summary>
    /// The HP left. SetWolfDamage lowers it, and so does a siege in HitTheAnimal; at 0 or below the
    /// hit paths call KillTheDangerAnimal.
    /// </summary>
    protected int damage;

    protected float dangeTime;

    public AudioSource audioSource;

    public SpriteRenderer frogShadow;

    /// <summary>
    /// Index 0 is drawn on land and hidden in water. Index 1 is drawn while swimming, and BeActive
    /// and OutWater turn it back on.
    /// </summary>
    public SpriteRenderer[] spriteRenders;

    private string landTag;

    /// <summary>
    /// Both sprites and the shadow start hidden. BeActive or the per-frame logic turns them on.
    /// The animal's own tag is kept for when it is back on land.
    /// </summary>
    private void Awake()
	{
		this.landTag = base.gameObject.tag;
		this.frogShadow.enabled = false;
		this.spriteRenders[0].enabled = false;
		this.spriteRenders[1].enabled = false;
	}


    /// <summary>
    /// Runs the behaviour each physics step. At home state 2 the animal keeps only its vertical
    /// speed, capped at -10 out of water, so it can still fall but not walk.
    /// </summary>
    private void FixedUpdate()
	{
		int homeState = GameManager.Instance.MapCtrl.GetHomeState(this.homeTag);
		float fallSpeed = this.rigidBody.velocity.y;
		if (!this.inWater && this.rigidBody.velocity.y < -10f)
		{
			fallSpeed = -10f;
		}
		if (homeState == 2)
		{
			this.rigidBody.velocity = new Vector3(0f, fallSpeed, 0f);
			return;
		}
		this.ThinkWhatToDo();
	}


    protected void ThinkWhatToDo()
	{
		// The fall is capped: a velocity.y of -14 becomes -10, while -3 is kept.
		float fallSpeed = Mathf.Max(this.rigidBody.velocity.y, -10f);
		if (this.inWater)
		{
			if (this.ifDanger)
			{
				// Mathf.Min(4, d) < 4 holds exactly when the player is under 4 units away. So a
				// near player ends the danger at once, and a farther one leaves the animal
				// floating still.
				float playerDistance = Vector3.Distance(base.gameObject.transform.position, PeoplePlayer.instance.transform.position);
				if (Mathf.Min(4f, playerDistance) < 4f)
				{
					this.OutOfDanger();
				}
				else
				{
					this.preMoveX = 0f;
					this.anim.SetBool("Walk", false);
					this.anim.SetBool("Run", false);
					this.rigidBody.velocity = new Vector3(this.preMoveX, 0f, 0f);
				}
			}
			else
			{
				// A calm swimmer keeps moving at speed and turns back around x 363.6. Facing
				// right, it turns once x passes 359.6; facing left, once x drops below 367.6.
				this.preMoveX = this.speed;
				if (this.preMoveX == 0f)
				{
					this.anim.speed = 1f;
					this.anim.SetBool("Walk", false);
					this.anim.SetBool("Run", false);
				}
				if (this.faceRight)
				{
					this.preMoveX = this.speed;
					if (!this.ifDanger && this.walkType != 4 && !this.followPeople && base.transform.position.x + 4f > 363.6f)
					{
						this.SetFaceRight(false);
					}
				}
				else
				{
					this.preMoveX = -this.speed;
					if (!this.ifDanger && this.walkType != 4 && !this.followPeople && base.transform.position.x + -4f < 363.6f)
					{
						this.SetFaceRight(true);
					}
				}
				// Vertical speed is 0 in water, so the animal holds its height while swimming.
				this.rigidBody.velocity = new Vector3(this.preMoveX, 0f, 0f);
			}
			this.spriteRenders[0].enabled = false;
			this.spriteRenders[1].enabled = true;
			this.frogShadow.enabled = false;
			// While swimming the animal is retagged "Wolf" so tag-based checks treat it that way.
			// On land it goes back to its own tag, so a monkey is "Monkey" again.
			base.gameObject.tag = "Wolf";
			return;
		}
		this.spriteRenders[0].enabled = true;
		base.gameObject.tag = this.landTag;
		// An attack is handled once. It picks a moveX of 0.1 to 4.0 (a rounded 0–40 divided by 10,
		// with 0 raised to 0.1), sets the next decision 0.5 s away at fast speed, and clears both
		// the attack flag and the danger flag.
		if (this.isAnimalAttack)
		{
			this.moveX = Mathf.Round(Random.Range(0f, 40f)) / 10f;
			if (this.moveX <= 0f)
			{
				this.moveX = 0.1f;
			}
			this.betTime = 0.5f;
			this.speed = this.speedFast;
			this.ifDanger = false;
			this.isAnimalAttack = false;
		}
		if (this.ifDanger)
		{
			this.followPeople = false;
			this.moveX = 0f;
			// A giving-up animal stands still under gravity alone. It returns before the decision
			// timer, so it stays put until ifDanger or isGiveUp changes.
			if (this.isGiveUp)
			{
				this.preMoveX = 0f;
				this.anim.SetBool("Walk", false);
				this.anim.SetBool("Run", false);
				this.rigidBody.velocity = new Vector3(this.preMoveX, fallSpeed, 0f);
				this.frogShadow.enabled = false;
				this.capsuleColl.material = null;
				return;
			}
			this.frogShadow.enabled = false;
			float fleeDirection;
			// The sign of the flee direction decides facing, and a positive value faces right.
			// Near fire the value is the preMoveX that RunAboutCiAndFire leaves. Otherwise it
			// comes from the player's side: an animal at x 50 with the player at 45 gives +5, so
			// it faces right, away from the player.
			if (this.hateZhuciFire)
			{
				this.RunAboutCiAndFire();
				fleeDirection = this.preMoveX;
			}
			else
			{
				fleeDirection = base.transform.position.x - PeoplePlayer.instance.transform.position.x;
			}
			if (fleeDirection > 0f)
			{
				if (!this.faceRight)
				{
					this.SetFaceRight(true);
				}
			}
			else if (this.faceRight)
			{
				this.SetFaceRight(false);
			}
			float playerDistance = Vector3.Distance(base.gameObject.transform.position, PeoplePlayer.instance.transform.position);
			// Unless trapped or fleeing fire, the animal stops while the player is under 5 units
			// away and runs away at speed beyond that.
			if (!this.inDangerTrap && !this.hateZhuciFire)
			{
				if (playerDistance < 5f)
				{
					this.preMoveX = 0f;
				}
				else
				{
					this.preMoveX = this.speed;
					if (this.faceRight)
					{
						this.preMoveX = this.speed;
					}
					else
					{
						this.preMoveX = -this.speed;
					}
				}
			}
			if (this.preMoveX == 0f)
			{
				this.anim.SetBool("Walk", false);
				this.anim.SetBool("Run", false);
				this.capsuleColl.material = null;
			}
			else
			{
				// Fast speed plays Run at double animation speed, and any other speed plays Walk
				// at 1.3. The slip material is on only while the animal moves in danger.
				if (this.speed == this.speedFast)
				{
					this.anim.speed = 2f;
					this.anim.SetBool("Walk", false);
					this.anim.SetBool("Run", true);
				}
				else
				{
					this.anim.speed = 1.3f;
					this.anim.SetBool("Walk", true);
					this.anim.SetBool("Run", false);
				}
				this.capsuleColl.material = GameManager.Instance.MaterialCtrl.BearSlipRun;
			}
		}
		else
		{
			// On calm land the animal walks at speed and turns back at x 363.6 as it does in
			// water, except that walkType 4 never turns.
			this.followPeople = false;
			this.preMoveX = this.speed;
			this.capsuleColl.material = null;
			if (this.faceRight)
			{
				this.preMoveX = this.speed;
				if (this.walkType != 4 && base.transform.position.x + 4f > 363.6f)
				{
					this.SetFaceRight(false);
				}
			}
			else
			{
				this.preMoveX = -this.speed;
				if (this.walkType != 4 && base.transform.position.x + -4f < 363.6f)
				{
					this.SetFaceRight(true);
				}
			}
			if (this.preMoveX == 0f)
			{
				this.anim.SetBool("Walk", false);
				this.anim.SetBool("Run", false);
			}
			else
			{
				this.anim.speed = 1f;
				this.anim.SetBool("Walk", true);
				this.anim.SetBool("Run", false);
			}
			// For any walkType but 0, the shadow shows only while the player's light is above the
			// hide threshold. It stays off in a cave, and for walkType 3 while flag 71 is 0.
			if (this.walkType != 0)
			{
				bool active = GameManager.Instance.DarkCtrl.PlayerLightCurrent > GameManager.Instance.DarkCtrl.PlayerLightProduceHide;
				this.moveX = Mathf.Round(Random.Range(0f, 40f)) / 10f;
				if (this.moveX <= 0f)
				{
					this.moveX = 0.1f;
				}
				if (UnityEngine.Object.FindObjectOfType<MapControllerRealWorld>().ShowWorldIfCave())
				{
					active = false;
				}
				if (this.walkType == 3 && GameManager.Instance.MapCtrl.GetFlagState(71) == 0)
				{
					active = false;
				}
				this.frogShadow.gameObject.SetActive(active);
				this.frogShadow.enabled = active;
			}
		}
		this.rigidBody.velocity = new Vector3(this.preMoveX, fallSpeed, 0f);
		// A moving or endangered animal rolls a next action every 2.5 s. The float range 0 to 50
		// (0 to 25 for a Monkey) is rounded. So roll 0 comes 1 time in 100 (1 in 50 for a Monkey)
		// and roll 1 comes 1 time in 50 (1 in 25), while most rolls change nothing. The Monkey
		// check reads the land tag, because the water branch has already returned.
		if (this.preMoveX != 0f || this.ifDanger)
		{
			this.betTime -= Time.deltaTime;
			if (this.betTime <= 0f)
			{
				this.betTime = 2.5f;
				this.followPeople = false;
				int rollDivisor;
				if (base.gameObject.tag == "Monkey")
				{
					rollDivisor = 2;
				}
				else
				{
					rollDivisor = 1;
				}
				int roll = Mathf.RoundToInt(Random.Range(0f, (float)(50 / rollDivisor)));
				this.lastSeaEnterHashCode.Clear();
				if (roll == 0)
				{
					this.moveX = 0f;
					this.ToIdle();
					return;
				}
				// Roll 1 takes a step ahead of the animal: 3.95 units, or 7 when fleeing fire,
				// times the wolf speed percent over 100. The target is then pushed out of the
				// listed x ranges. For example, at x 30 facing left, 30 - 3.95 = 26.05 lies in
				// 1..33 and becomes 33.1.
				if (roll == 1)
				{
					Vector3 position = base.transform.position;
					float stepDistance = 3.95f;
					if (this.hateZhuciFire)
					{
						stepDistance = 7f;
					}
					stepDistance *= GameManager.Instance.PlayerStats.GetNormalWolfSpeedPercent() * 0.01f;
					float targetMoveX;
					if (this.faceRight)
					{
						targetMoveX = position.x + stepDistance;
					}
					else
					{
						targetMoveX = position.x - stepDistance;
					}
					if (targetMoveX < 129.6f && base.transform.position.y > 45.5f && base.transform.position.y < 49f)
					{
						targetMoveX = 133.6f;
					}
					int flagState = GameManager.Instance.MapCtrl.GetFlagState(155);
					if ((flagState == 1 || flagState == 3) && (targetMoveX < -17.39f || targetMoveX > 234.42f))
					{
						targetMoveX = 12.3f;
					}
					if (targetMoveX > 1f && targetMoveX < 33f)
					{
						targetMoveX = 33.1f;
					}
					if (targetMoveX > 215.57f && targetMoveX < 233.6f)
					{
						targetMoveX = 215.11f;
					}
					if (targetMoveX > 242.5f && targetMoveX < 279.7f)
					{
						targetMoveX = 278.74f;
					}
					if (targetMoveX > 300f && targetMoveX < 338.11f)
					{
						targetMoveX = 336.89f;
					}
					NatureObjCtrl natureObjCtrl = GameManager.Instance.NatureObjCtrl;
					// During a siege the animal faces the step target and runs fast. If its
					// rounded x equals the rounded target plus forceDir, force is left and moveY
					// is under 47, the target is moved forceDir times 2.5 radii away. For example,
					// x 100 with a target of 96.05 and a forceDir of 4 matches, because 100 == 96
					// + 4.
					if (natureObjCtrl != null && natureObjCtrl.isSieging)
					{
						speed = 5f;
						int originalPos = Mathf.RoundToInt(position.x);
						int targetPos = Mathf.RoundToInt(targetMoveX);
						int forceDir = (int)natureObjCtrl.forceDir;
						if (originalPos == targetPos + forceDir && natureObjCtrl.forceNum > 0 && moveY < 47f)
						{
							Debug.Log("direction same!");
							targetMoveX = position.x + forceDir * base.GetComponent<PosObjType>().selfRadius * 2.5f;
						}
						// Coroutines are stopped first, so a running StopAfterHitAnimal cannot
						// change facing or speed after this point.
						base.StopAllCoroutines();
						audioSource.Stop();
						if (position.x < targetMoveX)
						{
							this.SetFaceRight(true);
						}
						else
						{
							this.SetFaceRight(false);
						}
						this.speed = this.speedFast;
						this.BeDanger();
						return;
					}
					// Outside a siege, roll 1 only starts walking at normal speed with a new
					// moveX.
					this.capsuleColl.material = null;
					this.ToWalk();
					return;
				}
				else
				{
					// Rolls 2 and 3 stop the animations. Roll 3 also zeroes preMoveX, which the
					// next step sets again.
					if (roll == 2)
					{
						this.anim.SetBool("Walk", false);
						this.anim.SetBool("Run", false);
						this.frogShadow.enabled = false;
						this.capsuleColl.material = null;
						this.spriteRenders[0].enabled = true;
						return;
					}
					if (roll == 3)
					{
						this.anim.SetBool("Walk", false);
						this.anim.SetBool("Run", false);
						this.preMoveX = 0f;
						this.capsuleColl.material = null;
					}
				}
			}
		}
		else
		{
			// A standing, calm animal lets ToMove roll an action every 2.5 s. ResetSpeed then
			// restores speedNormal, so the following step walks at that speed whatever the roll
			// was.
			this.followPeople = false;
			this.betTime -= Time.deltaTime;
			if (this.betTime <= 0f)
			{
				this.betTime = 2.5f;
				this.ToMove();
				this.ResetSpeed();
			}
		}
	}


    /// <summary>
    /// Makes the animal flee fire at run speed. moveY gets a random value between the height of the
    /// last hit and the home height, and the animal faces toward preMoveX compared with its own x.
    /// </summary>
    public override void BrokenTheTrap()
	{
		this.hateZhuciFire = true;
		this.ToRun();
		if (this.preMoveY > this.homePosition.y)
		{
			this.moveY = UnityEngine.Random.Range(this.homePosition.y, this.preMoveY);
		}
		else
		{
			this.moveY = UnityEngine.Random.Range(this.preMoveY, this.homePosition.y);
		}
		if (this.preMoveX > base.transform.position.x)
		{
			this.SetFaceRight(true);
		}
		else
		{
			this.SetFaceRight(false);
		}
	}


    /// <summary>
    /// Stops the animal and ends fire-fleeing. The Animator is the guard: without one, nothing
    /// changes.
    /// </summary>
    public void ToIdle()
	{
		if (this.anim == null)
		{
			return;
		}
		this.anim.SetBool("Walk", false);
		this.anim.SetBool("Run", false);
		if (this.rigidBody != null)
		{
			this.rigidBody.velocity = new Vector3(0f, this.rigidBody.velocity.y, 0f);
		}
		this.animName = "Idle";
		this.preMoveX = 0f;
		this.rigidBody.velocity = new Vector3(0f, 0f, 0f);
		this.hateZhuciFire = false;
	}


    /// <summary>
    /// Walks at normal speed with the animation at 1x and a fresh moveX of 0.1 to 4.0.
    /// </summary>
    public void ToWalk()
	{
		if (this.anim == null)
		{
			return;
		}
		this.anim.SetBool("Walk", true);
		this.anim.SetBool("Run", false);
		this.anim.speed = 1f;
		this.speed = this.speedNormal;
		this.moveX = Mathf.Round(UnityEngine.Random.Range(0f, 40f)) / 10f;
		if (this.moveX <= 0f)
		{
			this.moveX = 0.1f;
		}
		this.animName = "Walk";
	}


    /// <summary>
    /// Runs at fast speed with the animation at 2x. On land, unless flag 101 is 1, it also starts
    /// the player chase under the animal's current tag.
    /// </summary>
    private void ToRun()
	{
		if (this.anim == null)
		{
			return;
		}
		this.anim.SetBool("Walk", false);
		this.anim.SetBool("Run", true);
		this.anim.speed = 2f;
		this.speed = this.speedFast;
		this.animName = "Run";
		if (this.inWater)
		{
			return;
		}
		if (GameManager.Instance.MapCtrl.GetFlagState(101) != 1)
		{
			GameManager.Instance.StartPlayerBeChase(base.gameObject.tag);
		}
	}


    /// <summary>
    /// Uses the same roll as ThinkWhatToDo: 0 idles, 1 walks, and 2 and 3 stop the animations. A
    /// positive preMoveX goes straight to idle without rolling.
    /// </summary>
    protected void ToMove()
	{
		this.followPeople = false;
		if (this.preMoveX > 0f)
		{
			this.ToIdle();
			return;
		}
		int rollDivisor;
		if (base.gameObject.tag == "Monkey")
		{
			rollDivisor = 2;
		}
		else
		{
			rollDivisor = 1;
		}
		int roll = Mathf.RoundToInt(UnityEngine.Random.Range(0f, (float)(50 / rollDivisor)));
		this.lastSeaEnterHashCode.Clear();
		if (roll == 0)
		{
			this.ToIdle();
			return;
		}
		if (roll == 1)
		{
			this.capsuleColl.material = null;
			this.ToWalk();
			return;
		}
		if (roll == 2)
		{
			this.anim.SetBool("Walk", false);
			this.anim.SetBool("Run", false);
			this.frogShadow.enabled = false;
			this.capsuleColl.material = null;
			this.spriteRenders[0].enabled = true;
			return;
		}
		if (roll == 3)
		{
			this.anim.SetBool("Walk", false);
			this.anim.SetBool("Run", false);
			this.preMoveX = 0f;
			this.capsuleColl.material = null;
		}
	}


    /// <summary>
    /// Faces by rotating the body to 90 or 270 degrees about y, and BaseAI's ProduceAnimalShit
    /// reads 90 as facing right. The shadow sprite is flipped on y rather than rotated.
    /// </summary>
    public void SetFaceRight(bool right)
	{
		this.faceRight = right;
		if (this.faceRight)
		{
			this.frogShadow.flipY = false;
			base.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
		}
		else
		{
			this.frogShadow.flipY = true;
			base.transform.localEulerAngles = new Vector3(0f, 270f, 0f);
		}
	}


    /// <summary>
    /// While flag 155 is 3, a wall turns the animal around with a new moveX and holds off the next
    /// roll for 3 s.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
	{
		if (GameManager.Instance.MapCtrl.GetFlagState(155) == 3 && collision.gameObject.tag == "Wall")
		{
			this.SetFaceRight(!this.faceRight);
			this.moveX = Mathf.Round(UnityEngine.Random.Range(0f, 40f)) / 10f;
			if (this.moveX <= 0f)
			{
				this.moveX = 0.1f;
			}
			this.betTime = 3f;
		}
		// A bridge trigger flips the sign of preMoveX for this step. ResetSpeed runs 0.3 s later
		// through Invoke by name, so that method must keep its name.
		if (collision.gameObject.name.Contains("BridgeTrigger"))
		{
			if (this.preMoveX > 0f)
			{
				this.preMoveX = -this.speed;
			}
			else if (this.preMoveX < 0f)
			{
				this.preMoveX = this.speed;
			}
			base.Invoke("ResetSpeed", 0.3f);
			this.capsuleColl.material = GameManager.Instance.MaterialCtrl.BearSlipRun;
			this.moveY = UnityEngine.Random.Range(0f, 0.2f);
			return;
		}
		// Hitting an untagged object stops the animal. If it is fleeing fire, it rolls a new moveY
		// between the last hit height and home. Otherwise, if it is between heights 59 and 70 and
		// within 11 units of its home x, it starts fleeing fire facing away from the player.
		if (collision.gameObject.tag == "Untagged")
		{
			this.ResetSpeed();
			this.preMoveX = 0f;
			this.capsuleColl.material = null;
			if (this.hateZhuciFire)
			{
				if (this.preMoveY > this.homePosition.y)
				{
					this.moveY = UnityEngine.Random.Range(this.homePosition.y, this.preMoveY);
				}
				else
				{
					this.moveY = UnityEngine.Random.Range(this.preMoveY, this.homePosition.y);
				}
				if (this.preMoveX > base.transform.position.x)
				{
					this.SetFaceRight(true);
				}
				else
				{
					this.SetFaceRight(false);
				}
			}
			else
			{
				this.followPeople = false;
				if (base.transform.position.y > 59f && base.transform.position.y < 70f && base.transform.position.x > this.homePosition.x - 11f && base.transform.position.x < this.homePosition.x + 11f)
				{
					this.hateZhuciFire = true;
					if (base.transform.position.x > PeoplePlayer.instance.transform.position.x)
					{
						this.SetFaceRight(true);
						return;
					}
					this.SetFaceRight(false);
				}
			}
			return;
		}
		// A floor or stair collider stops the animal if its last hit was above height 48.
		if ((collision.gameObject.name.IndexOf("StairColl_floor") >= 0 || collision.gameObject.name.IndexOf("FloorColl") >= 0) && this.preMoveY > 48f)
		{
			this.ResetSpeed();
			this.preMoveX = 0f;
			this.capsuleColl.material = null;
		}
	}


    /// <summary>
    /// A hand strike on a living animal with no UltDeadFlash child rolls 0 to damageMax - 1, since
    /// the integer Random.Range excludes its top. The roll is doubled for a WolfNormal during a
    /// siege, which also calls SetDangerTimeMax(5). Only when ShowHitBloodAndJugg returns true does
    /// StopAfterHitAnimal start; the cry also plays then, on land.
    /// </summary>
    private void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.tag == "PlayerHand" && !this.isDie && !base.GetComponentInChildren<UltDeadFlash>())
		{
			int hitDamage = UnityEngine.Random.Range(0, this.damageMax);
			NatureObjCtrl natureObjCtrl = GameManager.Instance.NatureObjCtrl;
			if (natureObjCtrl != null && natureObjCtrl.isSieging && this.dieDangerAnimal == Wuping.WolfNormal)
			{
				hitDamage *= 2;
				this.SetDangerTimeMax(5f, this.homeTag);
			}
			bool hitLanded = GameManager.Instance.CameraEffectCtrl.ShowHitBloodAndJugg(ItemType.Tool, 100, hitDamage, base.transform.position, 15f);
			UltraManager.Instance.CreateUltPrefab(52, collider.transform.position, "");
			AudioManager.instance.PlayAuido(62);
			if (!this.inWater && hitLanded)
			{
				if (this.followPeople)
				{
					this.audioSource.volume = 0.8f;
				}
				else
				{
					this.audioSource.volume = 0.6f;
				}
				this.audioSource.PlayOneShot(this.audioSource.clip);
			}
			this.hateZhuciFire = false;
			if (hitLanded)
			{
				base.StopAllCoroutines();
				base.StartCoroutine(this.StopAfterHitAnimal());
			}
		}
	}


    /// <summary>
    /// Raises the horizontal speed by a tenth, or to 0.1 from rest, so -2 becomes -2.2. Then speed
    /// turns fast and, on land, the animal runs and the chase starts.
    /// </summary>
    public override void BeDanger()
	{
		if (this.preMoveX == 0f)
		{
			this.preMoveX = 0.1f;
		}
		else
		{
			this.preMoveX = this.preMoveX * 0.1f + this.preMoveX;
		}
		base.BeDanger();
		this.speed = this.speedFast;
		if (this.inWater)
		{
			return;
		}
		this.ToRun();
	}


    /// <summary>
    /// Ends danger. Unless an attack is pending, the map icon is removed one frame later by
    /// RemoveAnimalMap's coroutine, and any pending Invoke of RemoveAnimalMap is cancelled.
    /// </summary>
    protected void OutOfDanger()
	{
		this.ifDanger = false;
		if (this.isAnimalAttack)
		{
			return;
		}
		this.RemoveAnimalMap();
		base.CancelInvoke("RemoveAnimalMap");
	}


    /// <summary>
    /// Monkeys in danger and dead animals take no damage. While dangeTime is above 0, a hit gets
    /// through only when Random.Range(0, 100) returns 0 to 30, which is 31 times in 100.
    /// </summary>
    public override void SetWolfDamage(int damageAmount, Vector3 hitPoint)
	{
		if (this.ifDanger && base.gameObject.tag == "Monkey")
		{
			return;
		}
		if (this.isDie)
		{
			return;
		}
		if (this.dangeTime > 0f && UnityEngine.Random.Range(0, 100) > 30)
		{
			return;
		}
		AudioManager.instance.PlayAuido(62);
		UltraManager.Instance.CreateUltPrefab(109, new Vector3(hitPoint.x, hitPoint.y, hitPoint.z), "");
		int hit;
		if (this.ifDanger)
		{
			// Damage is doubled while the animal is in danger and tripled for walkType 4, so both
			// together give ×6. The hit comes off the HP left; damageMax, the melee range and the
			// HP that BeActive restores, is kept.
			hit = damageAmount * 2;
		}
		else
		{
			hit = damageAmount;
		}
		if (this.walkType == 4)
		{
			hit *= 3;
		}
		this.damage -= hit;
		this.hateZhuciFire = false;
	}


    /// <summary>
    /// Strikes back at the player, chosen by dieDangerAnimal, and runs when flag 101 is 1. Any type
    /// with HP at or below 0 calls KillTheDangerAnimal instead. The strike position is 1 unit
    /// behind the way the animal faces.
    /// </summary>
    private void HitTheAnimal()
	{
		// Wolves and monkeys act only while flag 74 is 0, and a WolfNormal in a siege loses 15 HP
		// first.
		if (this.dieDangerAnimal == Wuping.WolfNormal || this.dieDangerAnimal == Wuping.MonkeyNormal || this.dieDangerAnimal == Wuping.MonkeyAngry)
		{
			if (GameManager.Instance.MapCtrl.GetFlagState(74) == 0)
			{
				NatureObjCtrl natureObjCtrl = GameManager.Instance.NatureObjCtrl;
				if (natureObjCtrl != null && natureObjCtrl.isSieging && this.dieDangerAnimal == Wuping.WolfNormal)
				{
					this.damage -= 15;
				}
				if (this.damage > 0)
				{
					Vector3 position = base.transform.position;
					position.x += ((!this.faceRight) ? 1 : -1);
					this.ToRun();
					if (this.inWater)
					{
						return;
					}
					// A roll above 5 on 0–9 (4 in 10), or a campfire flag of 1 left of x 295,
					// gives PlayerHitDanger with false. Otherwise it gives true, unless the
					// campfire flag is 1 and x is above 295. For example, flag 1 at x 300 with
					// roll 3 gives no strike.
					int roll = UnityEngine.Random.Range(0, 10);
					int flagState = GameManager.Instance.MapCtrl.GetFlagState(CampfireFlag.CampFireGlobalFlag);
					if (roll > 5 || (flagState == 1 && base.transform.position.x < 295f))
					{
						GameManager.Instance.MapCtrl.PlayerHitDanger(position, base.gameObject.name, false);
					}
					else if (flagState != 1 || base.transform.position.x <= 295f)
					{
						GameManager.Instance.MapCtrl.PlayerHitDanger(position, base.gameObject.name, true);
					}
				}
				else
				{
					this.KillTheDangerAnimal();
				}
			}
		}
		else if (this.dieDangerAnimal == Wuping.BearNormal)
		{
			if (this.damage > 0)
			{
				Vector3 position = base.transform.position;
				position.x += ((!this.faceRight) ? 1 : -1);
				GameManager.Instance.MapCtrl.PlayerHitDangerForBear(position);
			}
			else
			{
				this.KillTheDangerAnimal();
			}
		}
		else if (this.dieDangerAnimal == Wuping.BearAngry)
		{
			if (this.damage > 0)
			{
				Vector3 position = base.transform.position;
				position.x += ((!this.faceRight) ? 1 : -1);
				GameManager.Instance.MapCtrl.PlayerHitDangerForBearAngry(position);
			}
			else
			{
				this.KillTheDangerAnimal();
			}
		}
		else if (this.dieDangerAnimal == Wuping.WolfBoss)
		{
			if (this.damage > 0)
			{
				Vector3 position = base.transform.position;
				position.x += ((!this.faceRight) ? 1 : -1);
				GameManager.Instance.MapCtrl.PlayerHitDangerForWolfMid(position);
			}
			else
			{
				this.KillTheDangerAnimal();
			}
		}
		else if (this.dieDangerAnimal == Wuping.Squirrel)
		{
			if (this.damage > 0)
			{
				Vector3 position = base.transform.position;
				position.x += ((!this.faceRight) ? 1 : -1);
				this.ToRun();
				if (this.inWater)
				{
					return;
				}
				// The squirrel strikes as WolfMid on rolls 4–9 (6 in 10) and otherwise takes the
				// apple.
				int roll = UnityEngine.Random.Range(0, 10);
				if (roll > 3)
				{
					GameManager.Instance.MapCtrl.PlayerHitDangerForWolfMid(position);
				}
				else
				{
					GameManager.Instance.MapCtrl.PlayerGetAppleCaught(position);
				}
			}
			else
			{
				this.KillTheDangerAnimal();
			}
		}
	}


    /// <summary>
    /// Runs after a landed hand strike. It stores the height in preMoveY for BrokenTheTrap and the
    /// collision checks. HP at or below 0 kills the animal, and flag 101 hands over to
    /// HitTheAnimal; otherwise the animal flinches, turns and runs.
    /// </summary>
    private IEnumerator StopAfterHitAnimal()
	{
		this.audioSource.volume = 0.6f;
		this.audioSource.PlayOneShot(this.audioSource.clip);
		this.preMoveY = base.transform.position.y;
		if (this.damage <= 0)
		{
			this.KillTheDangerAnimal();
			yield break;
		}
		if (GameManager.Instance.MapCtrl.GetFlagState(101) == 1)
		{
			this.HitTheAnimal();
			yield break;
		}
		if (this.ifDanger && this.dieDangerAnimal == Wuping.WolfNormal)
		{
			GameManager.Instance.MusicPlayerCtrl.isBattle = true;
		}
		if (GameManager.Instance.MapCtrl.GetFlagState(101) != 1)
		{
			// The wait is the length of the state playing before the trigger, read only when the
			// controller has a Hit state. Without that state the code goes on at once.
			float hitMoment = (!this.anim.HasState(0, Animator.StringToHash("Hit"))) ? (-1f) : this.anim.GetCurrentAnimatorStateInfo(0).length;
			this.anim.SetTrigger("Hit");
			this.SetFaceRight(!this.faceRight);
			this.ToRun();
			if (hitMoment > 0f)
			{
				yield return new WaitForSeconds(hitMoment);
			}
			if (this.inWater)
			{
				yield break;
			}
			// With no follower alive, bears start a chase and other animals keep running.
			// Otherwise the animal takes a 5-unit step (7 if fleeing fire) with the same x ranges
			// and siege rule as roll 1 in ThinkWhatToDo.
			if (GameManager.Instance.MapCtrl.GetAliveFollowState() == 0)
			{
				if (this.dieDangerAnimal == Wuping.BearNormal || this.dieDangerAnimal == Wuping.BearAngry)
				{
					GameManager.Instance.StartPlayerBeChase("Wolf");
				}
			}
			else
			{
				float defaultDistance = 5f;
				if (this.hateZhuciFire)
				{
					defaultDistance = 7f;
				}
				defaultDistance *= GameManager.Instance.PlayerStats.GetNormalWolfSpeedPercent() * 0.01f;
				float targetMoveX;
				if (this.faceRight)
				{
					targetMoveX = base.transform.position.x + defaultDistance;
				}
				else
				{
					targetMoveX = base.transform.position.x - defaultDistance;
				}
				int caveFlag = GameManager.Instance.MapCtrl.GetFlagState(155);
				if ((caveFlag == 1 || caveFlag == 3) && (targetMoveX < -17.39f || targetMoveX > 234.42f))
				{
					targetMoveX = 12.3f;
				}
				if (targetMoveX > 1f && targetMoveX < 33f)
				{
					targetMoveX = 33.1f;
				}
				if (targetMoveX > 215.57f && targetMoveX < 233.6f)
				{
					targetMoveX = 215.11f;
				}
				if (targetMoveX > 242.5f && targetMoveX < 279.7f)
				{
					targetMoveX = 278.74f;
				}
				if (targetMoveX > 300f && targetMoveX < 338.11f)
				{
					targetMoveX = 336.89f;
				}
				NatureObjCtrl natureObjCtrl = GameManager.Instance.NatureObjCtrl;
				if (natureObjCtrl != null && natureObjCtrl.isSieging)
				{
					this.speed = 5f;
					int originalPos = Mathf.RoundToInt(base.transform.position.x);
					int targetPos = Mathf.RoundToInt(targetMoveX);
					int forceDir = (int)natureObjCtrl.forceDir;
					if (originalPos == targetPos + forceDir && natureObjCtrl.forceNum > 0 && this.moveY < 47f)
					{
						Debug.Log("direction same!");
						targetMoveX = base.transform.position.x + forceDir * base.GetComponent<PosObjType>().selfRadius * 2.5f;
					}
					base.StopAllCoroutines();
					this.audioSource.Stop();
					if (base.transform.position.x < targetMoveX)
					{
						this.SetFaceRight(true);
					}
					else
					{
						this.SetFaceRight(false);
					}
					this.speed = this.speedFast;
					this.BeDanger();
				}
				else
				{
					this.capsuleColl.material = null;
					this.ToWalk();
				}
			}
		}
		yield break;
	}


    /// <summary>
    /// walkType 0 is left alone. Renderers, collider and gravity come back only if BeHidden had
    /// turned the BoxCollider off. The animal is then reset to idle at rest, with its sounds
    /// stopped and a small random moveY.
    /// </summary>
    public override void BeActive(Vector3 homePos)
	{
		if (this.walkType == 0)
		{
			return;
		}
		this.isDie = false;
		if (!this.GetComponent<BoxCollider>().enabled)
		{
			this.spriteRenders[0].enabled = true;
			this.spriteRenders[1].enabled = true;
			this.frogShadow.enabled = true;
			this.GetComponent<BoxCollider>().enabled = true;
			this.rigidBody.useGravity = true;
		}
		this.followPeople = false;
		this.ToIdle();
		this.preMoveY = 0f;
		this.moveY = UnityEngine.Random.Range(0f, 0.25f);
		this.anim.speed = 1f;
		this.preMoveX = 0f;
		this.rigidBody.velocity = new Vector3(0f, 0f, 0f);
		this.capsuleColl.material = null;
		this.followPeople = false;
		this.audioSource.Stop();
		AudioManager.instance.StopFullRangeClipLoop();
		// HP resets to damageMax.
		this.damage = this.damageMax;
		this.isAnimalAttack = false;
	}


    /// <summary>
    /// Wolves, the wolf boss and squirrels that are not walkType 4 stay visible while the player is
    /// past x 363.6. Otherwise everything that moves, sounds or draws is stopped, and the
    /// BoxCollider and gravity go off together so the hidden body does not fall.
    /// </summary>
    public override void BeHidden()
	{
		if (PeoplePlayer.instance.transform.position.x > 363.6f && this.walkType != 4 && (this.dieDangerAnimal == Wuping.WolfNormal || this.dieDangerAnimal == Wuping.WolfBoss || this.dieDangerAnimal == Wuping.Squirrel))
		{
			return;
		}
		if (this.walkType == 0)
		{
			return;
		}
		base.StopAllCoroutines();
		this.hateZhuciFire = false;
		this.anim.SetBool("Walk", false);
		this.anim.SetBool("Run", false);
		this.ifDanger = false;
		this.followPeople = false;
		this.spriteRenders[0].enabled = false;
		this.spriteRenders[1].enabled = false;
		this.frogShadow.enabled = false;
		this.capsuleColl.material = null;
		this.audioSource.Stop();
		AudioManager.instance.StopFullRangeClipLoop();
		if (this.GetComponent<BoxCollider>().enabled)
		{
			this.GetComponent<BoxCollider>().enabled = false;
			this.rigidBody.useGravity = false;
		}
	}


    /// <summary>
    /// Danger and following end on every call, and the rest runs once per entry under the inWater
    /// guard. walkType 4 gets full HP and calls the map's HideBearFromRockShowBearDeathFrog; other
    /// types are deactivated with sound 54.
    /// </summary>
    public override void EnterWater()
	{
		this.ifDanger = false;
		this.followPeople = false;
		if (this.inWater)
		{
			return;
		}
		this.inWater = true;
		base.StopAllCoroutines();
		if (this.walkType == 4)
		{
			this.damage = this.damageMax;
			UnityEngine.Object.FindObjectOfType<MapControllerMess>().HideBearFromRockShowBearDeathFrog();
		}
		else
		{
			base.gameObject.SetActive(false);
			AudioManager.instance.PlayAuido(54);
		}
	}


    /// <summary>
    /// Runs once per exit from water. The object is deactivated, and an animal with no HP left is
    /// killed on the way out.
    /// </summary>
    public override void OutWater()
	{
		if (!this.inWater)
		{
			return;
		}
		this.inWater = false;
		this.audioSource.Stop();
		this.followPeople = false;
		this.spriteRenders[0].enabled = true;
		this.spriteRenders[1].enabled = true;
		this.frogShadow.enabled = true;
		base.gameObject.SetActive(false);
		this.ToIdle();
		base.Invoke("IdentifyYou", 0.2f);
		if (this.damage <= 0)
		{
			this.KillTheDangerAnimal();
		}
	}


    /// <summary>
    /// Invoke calls this by name.
    /// </summary>
    private void ResetSpeed()
	{
		if (this.ifDanger)
		{
			this.speed = this.speedFast;
		}
		else
		{
			this.speed = this.speedNormal;
		}
	}


    public override bool GetFaceRight()
	{
		return this.faceRight;
	}


    public override void KillTheDangerAnimal()
	{
		base.KillTheDangerAnimal();
		this.dangeTime = 60f;
	}


    /// <summary>
    /// Facing right, every type returns x + 1.8. Facing left, bears return x - 1.8; wolves, monkeys
    /// and the squirrel return x - 0.9; any other type returns 0. For example, a bear at x 10
    /// facing left gives 8.2.
    /// </summary>
    public override float GetDangerAnimalHead()
	{
		float headX = 0f;
		if (this.dieDangerAnimal == Wuping.BearNormal || this.dieDangerAnimal == Wuping.BearAngry)
		{
			headX = base.transform.position.x - 1.8f;
		}
		else if (this.dieDangerAnimal == Wuping.WolfNormal || this.dieDangerAnimal == Wuping.WolfBoss)
		{
			headX = base.transform.position.x - 0.9f;
		}
		else if (this.dieDangerAnimal == Wuping.MonkeyNormal || this.dieDangerAnimal == Wuping.MonkeyAngry)
		{
			headX = base.transform.position.x - 0.9f;
		}
		else if (this.dieDangerAnimal == Wuping.Squirrel)
		{
			headX = base.transform.position.x - 0.9f;
		}
		if (this.faceRight)
		{
			return base.transform.position.x + 1.8f;
		}
		return headX;
	}


    /// <summary>
    /// Ignored while the animal is in danger. The trap sets the speeds to 2, 5 and 0.8 and moves
    /// the animal to the trap's y and z, keeping its x. It then calls BeDanger, then the blood box,
    /// then DangerAnimalChoseTheWay, which records the position under homeTag and saves the run
    /// value.
    /// </summary>
    public override void AnimalEnterTheDangerTrap(Vector3 targetPos)
	{
		if (this.ifDanger)
		{
			return;
		}
		base.StopAllCoroutines();
		this.capsuleColl.material = null;
		this.speedNormal = 2f;
		this.speedFast = 5f;
		this.speedSlow = 0.8f;
		this.speed = this.speedFast;
		base.transform.position = new Vector3(base.transform.position.x, targetPos.y, targetPos.z);
		this.BeDanger();
		this.ShowAnimalBloodBox();
		this.DangerAnimalChoseTheWay();
		this.isAnimalAttack = false;
	}
}
