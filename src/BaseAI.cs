using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class BaseAI : MonoBehaviour
{
    protected string homeTag;

    protected float wpType;

    public bool followPeople;

    public List<int> lastSeaEnterHashCode;

    public bool isDie;

    public bool ifDanger;

    protected float dangerTimeMax;

    public bool inDangerTrap;

    public Wuping dieDangerAnimal;

    public int inDangerTrapDamageMax;

    public int inDangerTrapDamageMaxLimit;

    public Dictionary<int, Transform> warmingTrap;

    public GameObject buttons;

    public string animName;

    protected float preMoveX;

    protected float preMoveY;

    protected int dangerBrokenRunValue;

    protected bool hateZhuciFire;

    public bool isAnimalAttack;

    protected bool inWater;

    /// <summary>
    /// The animal last awakened.
    /// </summary>
    public static BaseAI inst;

    /// <summary>
    /// What the animal does: 0 idle, 1 walk, 2 run, 3 caught, 4 danger, and the animal's own after.
    /// </summary>
    public int moveState;

    /// <summary>
    /// What the animal follows or flees.
    /// </summary>
    public GameObject target;

    public bool _IsDangered;

    /// <summary>
    /// The object whose renderer draws the animal.
    /// </summary>
    public GameObject sortingLayerName;

    public string wolfName;

    /// <summary>
    /// Who comes for the animal, the steps it has before it checks whether it arrived, and its
    /// speed when in danger, against its normal speed.
    /// </summary>
    public string invaderName;

    public int arrivalDetection;

    public float speedDangerPercent = 1f;

    public SimpleMethods SimpleMethods = new SimpleMethods();

    /// <summary>
    /// Whether the animal is out in the world, taken in by a trap, and may be hurt.
    /// </summary>
    public bool isActive;

    public bool isIntake;

    /// <summary>
    /// While set, the animal is being moved and thinks of nothing else.
    /// </summary>
    public bool move;

    /// <summary>
    /// The stage the animal is in, its life and the wolf's hits it takes, its hurt marks, the trap
    /// that scales it, its number and whether it harms.
    /// </summary>
    public GameController gameController;

    public int hitPoint;

    public int wolfHitPoint;

    public int maxPoint;

    public GameObject[] wolfHurt;

    public UnityEngine.UI.Text showTotal;

    public Collider scaleTrap;

    public int id;

    public char bHarmful;

    public bool canHurt = true;

    /// <summary>
    /// A hit of damage at pos.
    /// </summary>
    public void Hurt(Vector3 pos, int damage, bool critical)
    {
        SetWolfDamage(damage, pos);
    }

    /// <summary>
    /// The animal is gone from the world.
    /// </summary>
    public void DesMst()
    {
        isActive = false;
        Destroy(gameObject, 1f);
    }

    /// <summary>
    /// How far the animal sees the player, how fast it walks and runs, whether it bites the player
    /// or runs from it, and what it leaves when it dies.
    /// </summary>
    public float seeDistance = 4f;

    public float walkSpeed = 1f;

    public float runSpeed = 2.5f;

    public bool biteWhenSee;

    public int life = 3;

    public Wuping dropWuping = Wuping.LittleMeatFresh;

    public BaseHomeWupi myHome;

    protected Vector3 homePosition;

    private Vector3 walkTo;

    private float biteTime;

    private float idleTime;

    /// <summary>
    /// One step of the animal's life: at no life left it dies; near the player it runs at it and
    /// bites, or runs away from it; else it wanders around its home, resting a while at each stop.
    /// </summary>
    protected void LiveStep()
    {
        if (isDie)
        {
            return;
        }
        if (GetComponent<HpColliderHelper>().hp <= 0)
        {
            BeDie(1);
            return;
        }
        Vector3 pos = transform.position;
        Vector3 player = PeoplePlayer.instance.transform.position;
        Vector3 away = new Vector3(pos.x - player.x, 0f, pos.z - player.z);
        biteTime -= Time.fixedDeltaTime;
        ifDanger = away.magnitude < seeDistance;
        if (ifDanger && biteWhenSee)
        {
            if (away.magnitude > 1f)
            {
                StepTo(player, runSpeed);
            }
            else if (biteTime <= 0f)
            {
                biteTime = 2f;
                GameManager.instance.MapCtrl.PlayerHitDanger(pos, name, false);
            }
            return;
        }
        if (ifDanger)
        {
            StepTo(pos + away.normalized, runSpeed);
            return;
        }
        if (idleTime > 0f)
        {
            idleTime -= Time.fixedDeltaTime;
            return;
        }
        if (new Vector2(walkTo.x - pos.x, walkTo.z - pos.z).magnitude < 0.1f)
        {
            idleTime = Random.Range(1f, 4f);
            walkTo = homePosition + new Vector3(Random.Range(-3f, 3f), 0f, Random.Range(-3f, 3f));
            return;
        }
        StepTo(walkTo, walkSpeed);
    }

    private void StepTo(Vector3 to, float speed)
    {
        Vector3 pos = transform.position;
        transform.position = Vector3.MoveTowards(pos, new Vector3(to.x, pos.y, to.z), speed * Time.fixedDeltaTime);
    }

    /// <summary>
    /// The animal comes out at its home with its life, and starts from there.
    /// </summary>
    protected void ComeOut(Vector3 homePos)
    {
        homePosition = homePos;
        walkTo = homePos;
        transform.position = homePos;
        isDie = false;
        isActive = true;
        GetComponent<HpColliderHelper>().hp = life;
        gameObject.SetActive(true);
        MapManager.instance.SetAnimalMap(homeTag, this, homePos);
    }

    /// <summary>
    /// The animal dies: what it leaves lies where it fell, to be picked, and its home stays empty
    /// until the place brings it back.
    /// </summary>
    protected void DieAndDrop()
    {
        BaseFloorWupi drop = Instantiate(Resources.Load<GameObject>("Place/stone")).GetComponent<BaseFloorWupi>();
        drop.name = dropWuping.ToString();
        drop.nameTag = homeTag + "_drop";
        drop.wupingName = dropWuping;
        drop.transform.position = transform.position;
        drop.gameObject.SetActive(true);
        LeaveHome();
    }

    private void LeaveHome()
    {
        isDie = true;
        isActive = false;
        PlaceManager.instance.AddChangeObj(homeTag, 1, wpType);
        MapManager.instance.RemoveAnimalMap(homeTag);
        gameObject.SetActive(false);
    }

    public void OutOfTheDanger()
    {
        _IsDangered = false;
    }

    public virtual void KillTheDangerAnimal()
	{
	}


    public virtual bool GetFaceRight()
	{
		return false;
	}


    public virtual void BrokenTheTrap()
	{
	}


    public virtual void SetDangerTimeMax(float time, string hTag)
	{
	}


    public virtual void BeDanger()
	{
	}


    public virtual void BeDie(int dieType)
	{
		DieAndDrop();
	}


    /// <summary>
    /// The animal is caught and taken away; its home is empty until the place brings it back.
    /// </summary>
    public virtual void BeCatch()
	{
		LeaveHome();
	}


    public virtual void SetGone()
	{
		this.isDie = true;
	}


    public virtual void SetHomeTag(string tag, float type)
	{
		this.homeTag = tag;
		this.wpType = type;
	}


    public virtual void BeActive(Vector3 homePos)
	{
	}


    public virtual void BeHidden()
	{
	}


    public virtual void SetWolfDamage(int damageAmount, Vector3 hitPoint)
	{
	}


    public virtual void BeActiveFlyPoint(Vector3[] points)
	{
	}


    public virtual void EnterWater()
	{
	}


    public virtual void OutWater()
	{
	}


    /// <summary>
    /// Drop handling after a catch or kill. dieType 1 spawns the drop marker and grants a firearm
    /// item keyed by the animal kind; dieType 0 only marks the animal as gone. Any other value does
    /// neither.
    /// </summary>
    protected void CheckCatchDieType(int dieType, Wuping wp)
	{
		if (dieType == 1)
		{
			Vector3 position = base.transform.position;
			// Y is rounded to two decimals before saving, so the stored position matches the one
			// the map keeps. For example, 47.236 gives 4723.6, which rounds to 4724 and becomes
			// 47.24.
			float roundedY = position.y * 100f;
			roundedY = Mathf.Round(roundedY);
			roundedY /= 100f;
			string empty = string.Empty;
			// The save key is built by string concatenation, so it reads "1400029", not the sum
			// 14029. The marker is saved at z = -6.
			SaveData<Vector3>.SetVector3POS(empty + 14000 + 29, new Vector3(position.x, roundedY, -6f));
			UltraManager.Instance.CreateUltPrefab(71, position, empty + 14000 + 29);
			GameManager.Instance.NatureObjCtrl.DropInnerWuping(4, 1, position, 0.5f, 0.1f, 3f, 5f, -1);
			// Only these seven kinds grant an item. Any other Wuping, including the bird kind
			// passed by BirdAI, gets the drop and the marker but no firearm.
			if (wp == Wuping.BearNormal)
			{
				Firearms firearmsInst = (Firearms)ItemManager.Instance.GetInstance(ItemType.Firearms, 1301);
				UltraManager.Instance.ShowUltInfoText(this, firearmsInst);
				GameManager.Instance.MapCtrl.PickUpPerHandler(UIItemBase.CreateUIByTableItem(firearmsInst, null), "");
			}
			else if (wp == Wuping.BearAngry)
			{
				Firearms firearmsInst = (Firearms)ItemManager.Instance.GetInstance(ItemType.Firearms, 1302);
				UltraManager.Instance.ShowUltInfoText(this, firearmsInst);
				GameManager.Instance.MapCtrl.PickUpPerHandler(UIItemBase.CreateUIByTableItem(firearmsInst, null), "");
			}
			else if (wp == Wuping.WolfNormal)
			{
				Firearms firearmsInst = (Firearms)ItemManager.Instance.GetInstance(ItemType.Firearms, 1305);
				UltraManager.Instance.ShowUltInfoText(this, firearmsInst);
				GameManager.Instance.MapCtrl.PickUpPerHandler(UIItemBase.CreateUIByTableItem(firearmsInst, null), "");
			}
			else if (wp == Wuping.WolfBoss)
			{
				Firearms firearmsInst = (Firearms)ItemManager.Instance.GetInstance(ItemType.Firearms, 1306);
				UltraManager.Instance.ShowUltInfoText(this, firearmsInst);
				GameManager.Instance.MapCtrl.PickUpPerHandler(UIItemBase.CreateUIByTableItem(firearmsInst, null), "");
			}
			else if (wp == Wuping.MonkeyNormal)
			{
				Firearms firearmsInst = (Firearms)ItemManager.Instance.GetInstance(ItemType.Firearms, 1303);
				UltraManager.Instance.ShowUltInfoText(this, firearmsInst);
				GameManager.Instance.MapCtrl.PickUpPerHandler(UIItemBase.CreateUIByTableItem(firearmsInst, null), "");
			}
			else if (wp == Wuping.MonkeyAngry)
			{
				Firearms firearmsInst = (Firearms)ItemManager.Instance.GetInstance(ItemType.Firearms, 1304);
				UltraManager.Instance.ShowUltInfoText(this, firearmsInst);
				GameManager.Instance.MapCtrl.PickUpPerHandler(UIItemBase.CreateUIByTableItem(firearmsInst, null), "");
			}
			else if (wp == Wuping.Squirrel)
			{
				Firearms firearmsInst = (Firearms)ItemManager.Instance.GetInstance(ItemType.Firearms, 1308);
				UltraManager.Instance.ShowUltInfoText(this, firearmsInst);
				GameManager.Instance.MapCtrl.PickUpPerHandler(UIItemBase.CreateUIByTableItem(firearmsInst, null), "");
			}
		}
		if (dieType == 0)
		{
			this.SetGone();
		}
	}


    /// <summary>
    /// Leaves a droppings pickup under the animal. The save key and z depth depend on facing: 90°
    /// (right) uses key "1400028" at z -10, any other angle uses "1400029" at z -9.
    /// </summary>
    protected void ProduceAnimalShit()
	{
		Vector3 position = base.transform.position;
		float roundedY = position.y * 100f;
		roundedY = Mathf.Round(roundedY);
		roundedY /= 100f;
		string saveKey = string.Empty;
		Vector3 pos;
		// This is an exact float compare against the angle SetFaceRight writes. An angle reached
		// any other way counts as facing left.
		if (base.transform.localEulerAngles.y == 90f)
		{
			saveKey = saveKey + 14000 + 28;
			pos = new Vector3(position.x, roundedY, -10f);
		}
		else
		{
			saveKey = saveKey + 14000 + 29;
			pos = new Vector3(position.x, roundedY, -9f);
		}
		SaveData<Vector3>.SetVector3POS(saveKey, pos);
		// The prefab chosen depends on which side of x = 278.74 the animal stands on.
		if (position.x < 278.74f)
		{
			UltraManager.Instance.CreateUltPrefab(85, position, saveKey, false);
		}
		else
		{
			UltraManager.Instance.CreateUltPrefab(71, position, saveKey, false);
		}
		GameManager.Instance.NatureObjCtrl.DropInnerWuping(109, 1, position, 0f, 0f, 0f, 0f, -1);
	}


    /// <summary>
    /// Works out how many trap escapes the animal gets. The base dangerValue is added only once the
    /// saved trap-run time for this homeTag reaches dangerTimeMax; perk bonuses are always added.
    /// </summary>
    protected void DangerAnimalChoseTheWay()
	{
		// The float is read from the same key that SetDangerAnimalTrapRunValue writes as an int.
		float savedRunValue = SaveData<float>.GetFloat("DangerAnimalEnterTheTrapRun" + this.homeTag);
		this.dangerBrokenRunValue = 0;
		if (savedRunValue >= this.dangerTimeMax)
		{
			this.dangerBrokenRunValue += base.GetComponent<PosObjType>().dangerValue;
		}
		this.dangerBrokenRunValue += this.GetExtraDangerDieCount();
		this.SetDangerAnimalTrapRunValue(this.dangerBrokenRunValue);
	}


    public virtual float GetDangerAnimalHead()
	{
		return 0f;
	}


    public void RemoveAnimalMap()
	{
		base.StartCoroutine(this.RemoveAnimalFromMap());
	}


    /// <summary>
    /// Takes the animal's icon off the minimap once it is gone.
    /// </summary>
    private IEnumerator RemoveAnimalFromMap()
	{
		yield return null;
		MapManager.instance.RemoveAnimalMap(this.homeTag);
	}


    public virtual void StopMove()
	{
	}


    public virtual bool ToolDisappear()
	{
		return false;
	}


    /// <summary>
    /// Extra escape count: +1 if a second death is recorded for this homeTag, plus a FastHands perk
    /// bonus. Levels 1–2 help only WolfBoss, levels 3–4 add squirrel and normal wolf, and levels
    /// 5–6 cover all seven kinds. Odd levels add 1, even levels add 2.
    /// </summary>
    protected int GetExtraDangerDieCount()
	{
		int extraCount = 0;
		if (SaveData<float>.GetFloat("DangerSecondDie" + this.homeTag) > 0f)
		{
			extraCount = 1;
		}
		if (GameManager.Instance.PlayerStats.HasPerk(PerkType.FastHands))
		{
			switch (GameManager.Instance.PlayerStats.GetPerkLevel(PerkType.FastHands))
			{
			case 1:
				if (this.dieDangerAnimal == Wuping.WolfBoss)
				{
					extraCount++;
				}
				break;
			case 2:
				if (this.dieDangerAnimal == Wuping.WolfBoss)
				{
					extraCount += 2;
				}
				break;
			case 3:
				if (this.dieDangerAnimal == Wuping.Squirrel || this.dieDangerAnimal == Wuping.WolfNormal || this.dieDangerAnimal == Wuping.WolfBoss)
				{
					extraCount++;
				}
				break;
			case 4:
				if (this.dieDangerAnimal == Wuping.Squirrel || this.dieDangerAnimal == Wuping.WolfNormal || this.dieDangerAnimal == Wuping.WolfBoss)
				{
					extraCount += 2;
				}
				break;
			case 5:
				if (this.dieDangerAnimal == Wuping.Squirrel || this.dieDangerAnimal == Wuping.WolfNormal || this.dieDangerAnimal == Wuping.WolfBoss || this.dieDangerAnimal == Wuping.MonkeyNormal || this.dieDangerAnimal == Wuping.MonkeyAngry || this.dieDangerAnimal == Wuping.BearNormal || this.dieDangerAnimal == Wuping.BearAngry)
				{
					extraCount++;
				}
				break;
			case 6:
				if (this.dieDangerAnimal == Wuping.Squirrel || this.dieDangerAnimal == Wuping.WolfNormal || this.dieDangerAnimal == Wuping.WolfBoss || this.dieDangerAnimal == Wuping.MonkeyNormal || this.dieDangerAnimal == Wuping.MonkeyAngry || this.dieDangerAnimal == Wuping.BearNormal || this.dieDangerAnimal == Wuping.BearAngry)
				{
					extraCount += 2;
				}
				break;
			// A perk level outside 1–6 wipes the whole count to 0, including the second-death
			// point.
			default:
				extraCount = 0;
				break;
			}
		}
		return extraCount;
	}


    /// <summary>
    /// Records where the animal sits in the trap and its run value. Dictionary.Add throws if this
    /// homeTag is already present, so this must run only once per trap entry.
    /// </summary>
    protected void SetDangerAnimalTrapRunValue(int max)
	{
		Vector3 position = base.transform.position;
		float roundedY = position.y * 100f;
		roundedY = Mathf.Round(roundedY);
		roundedY /= 100f;
		Vector3 pos = new Vector3(position.x, roundedY, 0f);
		GameManager.Instance.MapCtrl.dangerAnimalInTrap.Add(this.homeTag, pos);
		SaveData<int>.SetInt("DangerAnimalEnterTheTrapRun" + this.homeTag, max);
	}


    public virtual void ShowAnimalBloodBox()
	{
	}


    public virtual void AnimalEnterTheDangerTrap(Vector3 targetPos)
	{
	}


    public virtual bool GetIfHateCiAndFire()
	{
		return false;
	}


    public virtual void RunAboutCiAndFire()
	{
	}
}
