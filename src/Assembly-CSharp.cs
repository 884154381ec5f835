/*
 * Objects placed in the world switch between an untouched look and a used look, chosen by the
 * status that BeShow passes in, where 0 means untouched. Gathering runs in three steps: StartCaiji
 * arms a timer, FixedUpdate counts one second, and EndCaiji adds caijiNum items to the bag.
 * Picking up a floor item adds a single item at once. Breaking a hurting object swaps its before
 * and after objects. Each of these records the change with PlaceManager.AddChangeObj under the
 * object's nameTag, with the value 1.
 */
using System.Collections;
using UnityEngine;

public class BaseCaijiWupi : BaseWupi
{
	public GameObject caijiBtn;

	public GameObject lookBtn;

	public Transform bigYezi;

	public bool needTurnAround;

	/// <summary>
	/// Only Init sets this flag, and StartCaiji checks it, so an object shown with a non-zero
	/// status can never start gathering.
	/// </summary>
	protected bool isCanCaiji;

	protected bool startCaiji;

	/// <summary>
	/// How many more times it can be gathered.
	/// </summary>
	protected int hpLeft;

	/// <summary>
	/// Holds the seconds built up from fixed steps since the last StartCaiji, which resets it to 0.
	/// </summary>
	private float caijiTime;

	private float yeziBetween;

	private bool yeziChange;

	public Wuping wupingName;

	public int caijiNum;

	public bool needStoneKnife;

	public bool needStoneAx;

	public bool needWadiqi;

	public bool needHighTool;

	public bool isBeforeAfter;

	public bool isHideBefore;

	public GameObject hideBottomObj;

	public SpriteRenderer beforeAfterSpriteRender;

	public Sprite beforeSprite;

	public Sprite afterSprite;

	private bool produceDiamond;

	private void Awake()
	{
	}

	public override void LookDetail()
	{
		// The tip text is looked up in the language table by wupingName.id, so that id must be a
		// valid index into wupingname.
		TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.wupingname[wupingName.id]);
	}

	/// <summary>
	/// Example with caijiNum 3: Init(true) gives hpLeft 3, shows the button and the before sprite,
	/// while Init(false) gives hpLeft 0, hides the button and shows the after sprite.
	/// </summary>
	private void Init(bool canCaiji)
	{
		isCanCaiji = canCaiji;
		hpLeft = canCaiji ? caijiNum : 0;
		caijiBtn.SetActive(canCaiji);
		if (isBeforeAfter)
		{
			beforeAfterSpriteRender.sprite = canCaiji ? beforeSprite : afterSprite;
		}
	}

	private void FixedUpdate()
	{
		// Gathering takes a second.
		if (startCaiji)
		{
			caijiTime += Time.fixedDeltaTime;
			// Since caijiTime grows by Time.fixedDeltaTime on each step, a step of 0.02 reaches 1
			// after about 50 fixed steps, whatever the frame rate.
			if (caijiTime >= 1f)
			{
				EndCaiji();
			}
		}
	}

	protected void BaseUpdate()
	{
	}

	public override void StartCaiji()
	{
		// Calling this again while a gathering runs leaves the timer alone rather than restarting
		// it.
		if (isCanCaiji && !startCaiji)
		{
			startCaiji = true;
			caijiTime = 0f;
		}
	}

	private void EndCaiji()
	{
		// A bag without room for all of it refuses the gathering, with its tip.
		startCaiji = false;
		if (!HandWupingManager.instance.CheckPagIsEnough(caijiNum))
		{
			return;
		}
		HandWupingManager.instance.AddHandThing(wupingName, caijiNum);
		// Init(false) runs only after the items were added, so the object turns to its used state
		// and refuses any further StartCaiji.
		Init(false);
		PlaceManager.instance.AddChangeObj(nameTag, 1, wpType);
	}

	private void OnTriggerEnter(Collider collider)
	{
	}

	private void OnTriggerExit(Collider collider)
	{
	}

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		// Only status 0 makes the object gatherable. Any other status shows it already used.
		Init(status == 0);
	}
}

public class BaseFloorWupi : BaseWupi
{
	protected Collider[] colliders;

	public GameObject lookBtn;

	public GameObject fenjieBtn;

	public GameObject pickBtn;

	public BoxInput boxInput;

	public SpriteRenderer[] allSprites;

	public SpriteRenderer pickSprite;

	public Wuping wupingName;

	private bool disappear;

	private float disappearTime;

	private SpriteRenderer[] renders;

	public Collider floorTreeCollider;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// A thing already picked (status 1) stays away.
	/// </summary>
	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		gameObject.SetActive(status == 0);
	}

	public override void LookDetail()
	{
	}

	/// <summary>
	/// Takes exactly one wupingName item. If the bag has no room for one, the method returns early
	/// and the object stays in place.
	/// </summary>
	public override void StartPick()
	{
		if (!HandWupingManager.instance.CheckPagIsEnough(1))
		{
			return;
		}
		HandWupingManager.instance.AddHandThing(wupingName, 1);
		PlaceManager.instance.AddChangeObj(nameTag, 1, wpType);
		// The object is hidden only after the item and the change record are both stored.
		gameObject.SetActive(false);
	}

	public override void ReadyToPut()
	{
	}

	public override void SureToPut()
	{
	}

	public override void NotToPut()
	{
	}

	public override bool CheckIfCanPut()
	{
		return default(bool);
	}

	private void OnTriggerEnter(Collider collider)
	{
	}

	private void OnTriggerExit(Collider collider)
	{
	}

	public void FenjieToMucai()
	{
	}

	public void RemoveForAnimalAttack(ref string loseSomeThing)
	{
	}

	private IEnumerator FenjieEnd()
	{
		return null;
	}

	public override PlaceSave GetPlaceSave()
	{
		return null;
	}

	public override void RebuildSaveData(PlaceSave data)
	{
	}
}

public class BaseHomeWupi : BaseWupi
{
	public BaseAI baseAI;

	public Transform home;

	public Animals animal;

	public BaseHome baseHome;

	private void Start()
	{
	}

	/// <summary>
	/// The home's animal comes out while it lives (status 0), and stays away once it died.
	/// </summary>
	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		// The home tag and type reach the AI whatever the status, before it is either activated at
		// the home position or hidden.
		baseAI.SetHomeTag(tag, wpType);
		if (status == 0)
		{
			baseAI.BeActive(home.position);
		}
		else
		{
			baseAI.BeHidden();
		}
	}

	public override void BeHidden()
	{
		base.BeHidden();
		// Hiding the home also hides its animal, so the AI does not go on alone.
		baseAI.BeHidden();
	}

	public void SetAnimalAttack()
	{
	}

	public void SetAnimalAttackReady()
	{
	}

	public void SetAnimalAttackStart(float time, string hTag)
	{
	}
}

public class BaseMoveWupi : BaseWupi
{
	public TweenRotation tweenRotation;

	private bool shakeStart;

	private float shakeTime;

	private void Update()
	{
	}

	private void OnTriggerExit(Collider collider)
	{
	}
}

public class BaseRandomWupi : BaseWupi
{
	public int mainShowInt;

	public GameObject mainObj;

	public GameObject otherObj;

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
	}

	public override void BeHidden()
	{
	}
}

public class BaseStayHurtWupi : BaseWupi
{
	public GameObject beforeObj;

	public GameObject afterObj;

	public float hurtNum;

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		// The two conditions are opposites, so exactly one of the before and after objects is
		// active.
		beforeObj.SetActive(status == 0);
		afterObj.SetActive(status != 0);
	}

	public override void BeHidden()
	{
		base.BeHidden();
	}

	private void OnTriggerEnter(Collider collider)
	{
		// Every entry by a collider tagged as the player costs hurtNum again. The 3 and true are
		// passed to CostTineng as they stand.
		if (collider.CompareTag(GameTag.PLAYER))
		{
			HealthManager.instance.CostTineng(3, hurtNum, true);
		}
	}

	/// <summary>
	/// Here both arguments are ignored and the object always breaks. Overrides can use them.
	/// </summary>
	public virtual void SetDestory(bool isBig, bool collTrigger)
	{
		SetStoneBroken();
	}

	public virtual void SetStoneBroken()
	{
		beforeObj.SetActive(false);
		afterObj.SetActive(true);
		// The change is recorded after the visual swap, under the same nameTag that BeShow
		// received.
		PlaceManager.instance.AddChangeObj(nameTag, 1, wpType);
	}
}

public class BaseStayLongWupi : BaseWupi
{
}

public class BaseStayWupi : BaseWupi
{
	public AudioSource wupiAudio;

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
	}
}

public class BaseThrowWupi : BaseWupi
{
	public SpriteRenderer[] bodySprites;

	public SpriteRenderer shadowSprite;

	public Transform targetPos;

	public bool inFloor;

	public ThrowThing throwThing;

	public override void LookDetail()
	{
	}

	public void EndThrow(bool inWater)
	{
	}

	public void SetThrowTarget(GameObject obj)
	{
	}

	public void PickUp()
	{
	}

	private void OnTriggerEnter(Collider collider)
	{
	}

	private void OnTriggerExit(Collider collider)
	{
	}
}
