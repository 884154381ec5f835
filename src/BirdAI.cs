/*
 * Runs a bird that sits and chirps until it takes off along flyPoints, then steers from point to
 * point while projecting a ground shadow. FixedUpdate counts idleTime down. On the ground it
 * chirps every 3 s and calls BeActiveFlyPoint by chance. In flight, each step calls ChangePos for
 * the shadow rules, turns toward the target point, moves at birdSpeed, and lets SysSpritePos place
 * the shadow. Throughout, a shadowBody at the world origin marks the shadow as hidden, and
 * touching ground, plants or rock ends the flight through BeDanger.
 */
using System.Collections;
using UnityEngine;

public partial class BirdAI : BaseAI
{
    public Animator anim;

    public Vector3[] flyPoints;

    public Transform birdBody;

    public Transform shadowBody;

    public SpriteRenderer shadowSprite;

    private int currentPosId;

    private float idleTime;

    private float birdSpeed;

    private bool flying;

    private bool trainFlyRun;

    private AudioSource audioSource;

    public AudioClip birdNormalClip;

    public AudioClip birdHurtClip;

    public Wuping birdType;

    private void Awake()
	{
		this.audioSource = base.GetComponent<AudioSource>();
	}


    private void Start()
	{
		this.SetFaceRight(false);
		this.idleTime = 0.25f;
		this.currentPosId = 0;
	}


    private void FixedUpdate()
	{
		if (this.idleTime > 0f)
		{
			this.idleTime -= Time.deltaTime;
		}
		if (this.homeTag == "InnerFlightBird" && GameManager.Instance.MapCtrl.store.birdFlyInCave)
		{
			// The flight index is reset to the path's first point, which the flying branch uses.
			this.currentPosId = 0;
		}
		// On arriving within 0.1 units of the last point, a training run disables the bird.
		// Otherwise the saved index moves on through MapControllerBirdFlyRun, and a two-point path
		// from the old index's point to point 0 replaces flyPoints.
		if (this.flying)
		{
			this.ChangePos();
			this.SetFaceRight(base.transform.position.x <= this.flyPoints[this.currentPosId].x);
			base.transform.position = Vector3.MoveTowards(base.transform.position, this.flyPoints[this.currentPosId], this.birdSpeed * Time.fixedDeltaTime);
			this.SysSpritePos();
			if (Vector3.Distance(base.transform.position, this.flyPoints[this.currentPosId]) <= 0.1f)
			{
				if (this.currentPosId + 1 == this.flyPoints.Length)
				{
					if (this.trainFlyRun)
					{
						base.StartCoroutine(this.SetDisable());
						return;
					}
					this.shadowBody.position = Vector3.zero;
					// The saved index is read before it advances, so the new path starts from the
					// point that index named.
					int flyIndex = SaveData<int>.GetInt(MapControllerBirdFlyRun.flyIndexFlag);
					int pointCount = MapControllerBirdFlyRun.pointCollection.Length;
					int nextValue = MapControllerBirdFlyRun.GetNextValue(flyIndex, 1, 0, pointCount - 1);
					this.currentPosId = nextValue;
					SaveData<int>.SetInt(MapControllerBirdFlyRun.flyIndexFlag, nextValue);
					this.SetFaceRight(base.transform.position.x <= this.flyPoints[nextValue].x);
					this.ResetHomeString(new Vector3[]
					{
						MapControllerBirdFlyRun.pointCollection[flyIndex],
						MapControllerBirdFlyRun.pointCollection[0]
					});
					StoryPlaneFinal.instance.BirdFlyRun_Step2(nextValue);
					return;
				}
				// Arriving at point 0 does not advance the index. Training runs disable the bird
				// there; other birds reset the path and, for Bird and FinalBird, report to the
				// story. Any other point moves the index on by one.
				if (this.currentPosId == 0)
				{
					if (this.trainFlyRun)
					{
						base.StartCoroutine(this.SetDisable());
						return;
					}
					this.shadowBody.position = Vector3.zero;
					this.ResetHomeString(this.flyPoints);
					if (this.homeTag == "Bird")
					{
						StoryPlaneFinal.instance.Step1_BirdFlyOver();
						return;
					}
					if (this.homeTag == "FinalBird")
					{
						StoryPlaneFinal.instance.StoryFinalBridFlyOver();
						return;
					}
				}
				else
				{
					this.currentPosId++;
				}
				return;
			}
		}
		else
		{
			if (this.idleTime <= 0f)
			{
				if (this.audioSource != null && !this.GetComponent<PhotoCase>().beingSelect)
				{
					this.audioSource.clip = this.birdNormalClip;
					this.audioSource.loop = false;
					this.audioSource.volume = 0.5f;
					this.audioSource.PlayOneShot(this.audioSource.clip);
				}
				// With odds 9, Random.Range(0, 9) == 0 comes 1 time in 9. Checked every 3 s, an
				// InnerFlightBird takes off after about 27 s on average and other birds after
				// about 51 s.
				int odds;
				if (this.homeTag == "InnerFlightBird")
				{
					odds = 9;
				}
				else
				{
					odds = 17;
				}
				if (Random.Range(0, odds) == 0)
				{
					this.BeActiveFlyPoint(this.flyPoints);
				}
				this.idleTime = 3f;
			}
			// After landing, the shadow is hidden once, and the origin marker stops this from
			// running again.
			if (this.shadowBody.position != Vector3.zero)
			{
				this.SetFaceRight(base.transform.position.x <= this.flyPoints[this.currentPosId].x);
				this.shadowSprite.enabled = false;
				this.shadowBody.position = Vector3.zero;
			}
		}
	}


    /// <summary>
    /// Applies the shadow rules to a bird flying outside a cave. A Bird heading to point 1 between
    /// x 141 and 156 while birdFlyInCave is set is caught. Otherwise a hidden shadow is turned on
    /// under the bird, then hidden again inside the x and y limits set for each map controller. A
    /// bird marked as in a cave keeps its shadow hidden.
    /// </summary>
    private void ChangePos()
	{
		if (!this.GetComponent<PosObjType>().isInCave)
		{
			if (GameManager.Instance.MapCtrl.store.birdFlyInCave && this.homeTag == "Bird" && this.currentPosId == 1 && base.transform.position.x > 141f && base.transform.position.x < 156f)
			{
				this.BeCatch();
				this.shadowSprite.enabled = false;
				this.shadowBody.position = Vector3.zero;
				return;
			}
			if (this.shadowBody.position == Vector3.zero)
			{
				this.shadowSprite.enabled = true;
				this.shadowBody.localPosition = Vector3.zero;
			}
			MapControllerWorld mapControllerWorld = Object.FindObjectOfType<MapControllerWorld>();
			MapControllerCave mapControllerCave = Object.FindObjectOfType<MapControllerCave>();
			MapControllerRealWorld mapControllerRealWorld = Object.FindObjectOfType<MapControllerRealWorld>();
			if (mapControllerWorld != null)
			{
				if (base.transform.position.x > 374.8f && base.transform.position.y > 90f)
				{
					this.shadowSprite.enabled = false;
					this.shadowBody.position = Vector3.zero;
				}
				else if (this.homeTag == "FinalBird")
				{
					if (mapControllerWorld.transform.position.x == -90f && base.transform.position.x < 0f)
					{
						this.shadowSprite.enabled = false;
						this.shadowBody.position = Vector3.zero;
					}
				}
				else if (base.transform.position.x < 0f)
				{
					this.shadowSprite.enabled = false;
					this.shadowBody.position = Vector3.zero;
				}
			}
			if (mapControllerRealWorld != null && base.transform.position.x < 63f)
			{
				this.shadowSprite.enabled = false;
				this.shadowBody.position = Vector3.zero;
				return;
			}
			if (mapControllerCave != null)
			{
				if (GameManager.Instance.MapCtrl.store.birdFlyInCave)
				{
					this.shadowSprite.enabled = false;
					this.shadowBody.position = Vector3.zero;
					return;
				}
				if (base.transform.position.x > 154f)
				{
					this.shadowSprite.enabled = false;
					this.shadowBody.position = Vector3.zero;
					return;
				}
			}
		}
		else if (this.shadowBody.position != Vector3.zero)
		{
			this.shadowSprite.enabled = false;
			this.shadowBody.position = Vector3.zero;
		}
	}


    public void SetFaceRight(bool right)
	{
		if (right)
		{
			this.birdBody.localEulerAngles = new Vector3(0f, 90f, 0f);
			return;
		}
		this.birdBody.localEulerAngles = new Vector3(0f, 270f, 0f);
	}


    private void SysSpritePos()
	{
		// The ray starts 55 units in front of the shadow and runs 65 units back along z against
		// ground and walls. With a hit and cave light at or above -76, the shadow sits at
		// PosObjType's point at scale 6. Otherwise it keeps its x and y at z -5.5 and scale 6.5.
		if (GameManager.Instance.DarkCtrl.CaveAreaLightCurrent >= -76f && Physics.Raycast(this.shadowBody.position - 55f * Vector3.forward, Vector3.back, 65f, GameManager.Instance.MapCtrl.GroundAndWallLayer))
		{
			Vector3 point = this.GetComponent<PosObjType>().point;
			this.shadowBody.localScale = 6f * Vector3.one;
			this.shadowBody.position = point;
		}
		else
		{
			this.shadowBody.localScale = 6.5f * Vector3.one;
			this.shadowBody.position = new Vector3(this.shadowBody.position.x, this.shadowBody.position.y, -5.5f);
		}
	}


    /// <summary>
    /// A tag containing Ground, Plant or Rock counts as landing on that object.
    /// </summary>
    private void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.tag.IndexOf("Ground") >= 0 || collider.gameObject.tag.IndexOf("Plant") >= 0 || collider.gameObject.tag.IndexOf("Rock") >= 0)
		{
			this.shadowSprite.enabled = false;
			this.shadowBody.position = Vector3.zero;
			this.BeDanger();
			this.flying = false;
		}
	}


    /// <summary>
    /// Leaving such a collider also ends flight and faces the bird left. If the wait had run out,
    /// the next chirp roll comes a quarter second later.
    /// </summary>
    private void OnTriggerExit(Collider collider)
	{
		if (collider.gameObject.tag.IndexOf("Ground") >= 0 || collider.gameObject.tag.IndexOf("Plant") >= 0 || collider.gameObject.tag.IndexOf("Rock") >= 0)
		{
			if (this.idleTime <= 0f)
			{
				this.idleTime = 0.25f;
			}
			this.flying = false;
			this.birdBody.localEulerAngles = new Vector3(0f, 270f, 0f);
		}
	}


    /// <summary>
    /// Plays the hit and strikes the player according to homeTag. Story birds and inner-flight
    /// birds have their own strikes, a FinalBird does nothing once E_002_02 is set, and any other
    /// bird uses the general PlayerHitDanger.
    /// </summary>
    public override void BeDanger()
	{
		this.anim.SetTrigger("BeHit");
		if (this.homeTag == "StoryBird")
		{
			GameManager.Instance.MapCtrl.PlayerHitDangerForStoryBird(base.transform.position);
			return;
		}
		if (this.homeTag == "InnerFlightBird")
		{
			GameManager.Instance.MapCtrl.PlayerHitDangerForBirdFlyRun(base.transform.position);
			return;
		}
		if (this.homeTag == "FinalBird" && StoryDataFinal.instance.E_002_02)
		{
			return;
		}
		GameManager.Instance.MapCtrl.PlayerHitDanger(base.transform.position, base.gameObject.name, false);
	}


    /// <summary>
    /// A QingWaBird calls DropInnerWuping with 1 where it stands, and in a cave it asks for a
    /// photo. dieType 1 then adds the effect and drop from CheckCatchDieType, and dieType 0 marks
    /// the bird gone.
    /// </summary>
    public override void BeDie(int dieType)
	{
		this.anim.SetTrigger("BeHit");
		if (this.audioSource != null)
		{
			this.audioSource.clip = this.birdHurtClip;
			this.audioSource.loop = false;
			this.audioSource.volume = 0.8f;
			this.audioSource.PlayOneShot(this.audioSource.clip);
		}
		if (this.birdType == Wuping.QingWaBird)
		{
			GameManager.Instance.NatureObjCtrl.DropInnerWuping(1, 1, base.transform.localPosition, 0.5f, 0.5f, 2f, 5f, -1);
			if (this.GetComponent<PosObjType>().isInCave)
			{
				GameManager.Instance.MapCtrl.showPhotoStep9Cave = true;
				GameManager.Instance.UserInterface.ShowAskPhoto(-1);
			}
		}
		this.CheckCatchDieType(dieType, Wuping.QingWaBird);
	}


    /// <summary>
    /// Counts the kill, saves homeTag under a key built from it, and then dies with type 0. A
    /// caught QingWaBird therefore drops twice: once with 2 here and once with 1 in BeDie.
    /// </summary>
    public override void BeCatch()
	{
		this.audioSource.Stop();
		this.anim.SetTrigger("BeHit");
		GameManager.Instance.MapCtrl.killAnimalNum++;
		SaveData<string>.SetString("UnityException" + this.homeTag, this.homeTag);
		if (this.birdType == Wuping.QingWaBird)
		{
			GameManager.Instance.NatureObjCtrl.DropInnerWuping(2, 1, base.transform.localPosition, 0.5f, 0.5f, 2f, 5f, -1);
			if (this.GetComponent<PosObjType>().isInCave)
			{
				GameManager.Instance.MapCtrl.showPhotoStep9Cave = true;
				GameManager.Instance.UserInterface.ShowAskPhoto(-1);
			}
		}
		this.BeDie(0);
	}


    /// <summary>
    /// Unless the bird is marked as in a cave, it takes off at speed 2 facing left with a chirp,
    /// and the next idle roll waits 1 s.
    /// </summary>
    public override void BeActiveFlyPoint(Vector3[] points)
	{
		if (this.GetComponent<PosObjType>().isInCave)
		{
			return;
		}
		this.idleTime = 1f;
		this.flying = true;
		this.birdSpeed = 2f;
		this.birdBody.localEulerAngles = new Vector3(0f, 270f, 0f);
		if (this.audioSource != null)
		{
			this.audioSource.clip = this.birdNormalClip;
			this.audioSource.Stop();
			this.audioSource.volume = 0.6f;
			this.audioSource.PlayOneShot(this.audioSource.clip);
		}
		this.GetComponent<PosObjType>().SetTypeBirdDisable();
	}


    public override void BeHidden()
	{
		this.shadowSprite.enabled = false;
		this.shadowBody.position = Vector3.zero;
		this.flying = false;
		base.gameObject.SetActive(false);
	}


    /// <summary>
    /// Starts a training run. The bird is shown, the saved index advances as in the last-point
    /// case, and trainFlyRun makes the end of the path disable the bird.
    /// </summary>
    public void SetTrainFlyRun()
	{
		this.ResetHomeString(this.flyPoints);
		base.gameObject.SetActive(true);
		int flyIndex = SaveData<int>.GetInt(MapControllerBirdFlyRun.flyIndexFlag);
		int pointCount = MapControllerBirdFlyRun.pointCollection.Length;
		int nextValue = MapControllerBirdFlyRun.GetNextValue(flyIndex, 1, 0, pointCount - 1);
		this.trainFlyRun = true;
		this.shadowBody.position = Vector3.zero;
		this.currentPosId = nextValue;
		SaveData<int>.SetInt(MapControllerBirdFlyRun.flyIndexFlag, nextValue);
		this.idleTime = 3f;
		this.SetFaceRight(base.transform.position.x <= this.flyPoints[nextValue].x);
		this.ResetHomeString(new Vector3[]
		{
			MapControllerBirdFlyRun.pointCollection[flyIndex],
			MapControllerBirdFlyRun.pointCollection[0]
		});
		this.birdSpeed = 2f;
	}


    /// <summary>
    /// Replaces the flight path with the given points.
    /// </summary>
    public void ResetHomeString(Vector3[] points)
	{
		this.flyPoints = points;
	}


    /// <summary>
    /// Deactivates one frame later, after the FixedUpdate that started it has returned.
    /// </summary>
    private IEnumerator SetDisable()
	{
		yield return null;
		base.gameObject.SetActive(false);
		yield break;
	}
}
