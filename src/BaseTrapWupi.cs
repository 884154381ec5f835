/*
 * A trap or pit that the player places, which may catch animals and may break. While it is held,
 * ReadyToPut, CheckIfCanPut and the tint in Update show whether the spot fits the kind being held,
 * and SureToPut sets it down. A square or net trap stays open after SureToPut, while other kinds
 * go through CommInit. An open trap counts animals that walk in in catchThings, ShowThingsInTrap
 * draws them, and GetCatchThing moves them to the bag. Once a day an open trap checks its zone
 * again, and it breaks if the zone is wrong three or more days after it was put. lastPutDay and
 * checkPutDay go into the save and come back from it.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BaseTrapWupi : BaseWupi
{
    /// <summary>
    /// Each Enum.Parse in this class needs this name to be a BuildThing name too, or the parse
    /// throws.
    /// </summary>
    public Wuping trapType;

    protected Collider[] colliders;

    public SpriteRenderer[] allSprites;

    public SpriteRenderer shadowSprite;

    public GameObject trapBefore;

    public GameObject trapAfter;

    public GameObject trapBroken;

    public BoxInput boxInput;

    public bool inWater;

    public int catchMax;

    public SpriteRenderer[] catchInWupings;

    /// <summary>
    /// Once set, the trap stops catching and stops its daily zone checks. BrokenTheTrap, CommInit
    /// and RebuildSaveData set it.
    /// </summary>
    private bool putFinish;

    private int lastPutDay;

    private int checkPutDay;

    public GameObject giveUpBtn;

    public GameObject brokenBtn;

    private Dictionary<Wuping, int> catchThings;

    private bool hasYouer;

    public SpriteRenderer seedTrapBack;

    public SpriteRenderer seedTrapFront;

    public bool inOutSea;

    private float trapPutCdTime;

    private bool firstShowTrapAnimal;

    private bool willShowAnimal;

    private void Awake()
    {
        allSprites = trapBroken.GetComponentsInChildren<SpriteRenderer>();
    }

    private void Start()
    {
        // catchThings is created only here, so OnTriggerEnter and RebuildSaveData need Start to
        // have run first.
        catchThings = new Dictionary<Wuping, int>();
        colliders = GetComponents<BoxCollider>();
		// A freshly placed open trap checks its zone once at start, with the same three-day rule
		// as the daily check in Update.
		if (!putFinish && !boxInput.isInEditor && !boxInput.isActive)
		{
			bool inWrongZone = CheckTrapInWrongZone(System.Enum.Parse<BuildThing>(trapType.ToString()), transform.position);
			checkPutDay = GameTimeManager.instance.day;
			if (inWrongZone && checkPutDay - lastPutDay >= 3)
			{
				BrokenTheTrap();
				GameUIController.instance.justPutSth = null;
			}
		}
    }

    private void Update()
    {
        // HuishouBrokenTrap records the tag, so any later copy of a recycled trap with the same
        // tag removes itself here.
        if (PlayerGameData.playerGameData.huishouWufangWupingIds.Contains(nameTag))
        {
            Destroy(base.gameObject);
        }
        else if (!putFinish)
        {
            // The check runs at most once per game day, because checkPutDay is moved to today.
            // With lastPutDay 10, on day 12 the gap is 2 and nothing breaks. On day 13 the gap is
            // 3, and a trap in a wrong zone breaks.
            if (checkPutDay >= 0 && checkPutDay < GameTimeManager.instance.day)
            {
                bool inWrongZone = CheckTrapInWrongZone(System.Enum.Parse<BuildThing>(trapType.ToString()), transform.position);
                checkPutDay = GameTimeManager.instance.day;
                if (inWrongZone && checkPutDay - lastPutDay >= 3)
                {
                    BrokenTheTrap();
                    GameUIController.instance.justPutSth = null;
                }
            }
        }
        else if (buttons.activeSelf && GameTimeManager.instance.day >= lastPutDay + 3)
        {
            // A finished trap offers its break button once three days have passed since it was
            // put, while its buttons show.
            brokenBtn.SetActive(true);
        }
        else
        {
            brokenBtn.SetActive(false);
        }
        GameUIController instance = GameUIController.instance;
		// The tint below applies only to the piece that was just put while it is still in the
		// editor.
		if (!(instance != null) || !(instance.justPutSth == boxInput.gameObject) || !boxInput.isInEditor)
		{
			return;
		}
		if (CheckIfCanPut())
		{
			foreach (SpriteRenderer spriteRenderer in allSprites)
			{
				if (!(spriteRenderer == shadowSprite))
				{
					Color color = spriteRenderer.color;
					// When the spot fits, sprites are brightened by dayPipRatio, but only those
					// whose red is above 1/nightPipRatio. The edit box turns green.
					if (color.r > 1f / TimeController.instance.nightPipRatio)
					{
						spriteRenderer.color = color * TimeController.instance.dayPipRatio;
					}
				}
			}
			boxInput.greyIt.material.color = new Color(0f, 0.8f, 0f, 180f / 255f);
		}
		else
		{
			foreach (SpriteRenderer spriteRenderer in allSprites)
			{
				if (!(spriteRenderer == shadowSprite))
				{
					Color color = spriteRenderer.color;
					// When the spot does not fit, only sprites brightened past a red of 1 are
					// divided back, and the edit box turns red.
					if (color.r > 1f)
					{
						spriteRenderer.color = color * (1f / TimeController.instance.dayPipRatio);
					}
				}
			}
			boxInput.greyIt.material.color = new Color(0.8f, 0f, 0f, 180f / 255f);
		}
    }

    /// <summary>
    /// Returns true when the trap stands where its kind may not be. Fire pits break near people, a
    /// dream stone needs underGround but not underGroundNoGreen, a deep-water seed trap needs
    /// haishen, a net trap needs NetTrap.CheckInPlace, and a square trap must stay out of
    /// underGround. Other kinds are never wrong.
    /// </summary>
    private bool CheckTrapInWrongZone(BuildThing trapType, Vector3 trapPos)
    {
        bool inWrongZone = true;
        switch (trapType)
        {
            case BuildThing.Huoshao_hole:
            case BuildThing.Fire_Pit:
				if (!CheckIfNearPeople())
				{
					inWrongZone = false;
				}
				break;
            case BuildThing.Dream_stone:
                if (MyTools.CheckIfInBioZone(trapPos, "underGround") && !MyTools.CheckIfInBioZone(trapPos, "underGroundNoGreen"))
                {
                    inWrongZone = false;
                }
                break;
            case BuildThing.deepwater_steal_seed_trap:
                if (MyTools.CheckIfInBioZone(trapPos, "haishen"))
                {
                    inWrongZone = false;
                }
                break;
			case BuildThing.Net_trap:
				if (NetTrap.CheckInPlace(transform.position, transform.rotation))
				{
					inWrongZone = false;
				}
				break;
			case BuildThing.Square_trap:
				if (!MyTools.CheckIfInBioZone(trapPos, "underGround"))
				{
					inWrongZone = false;
				}
				break;
            default:
                inWrongZone = false;
                break;
        }
        return inWrongZone;
    }

    private bool CheckIfNearPeople()
    {
        bool result = false;
        // Looks within 6 units on the Monster and Player layers. One collider with a listed tag is
        // enough to count as near.
        Collider[] collection = Physics.OverlapSphere(transform.position, 6f, LayerMask.GetMask("Monster", "Player"));
        List<Collider> list = new List<Collider>(collection);
        List<Collider> people = new List<Collider>();
        foreach (Collider item in list)
        {
            if (item.CompareTag("Player") || item.CompareTag("Female") || item.CompareTag("NPC") || item.CompareTag("MonsterHead"))
            {
                people.Add(item);
            }
        }
        if (people.Count > 0)
        {
            result = true;
        }
        return result;
    }

    private void ThinkCatchSomeThing()
    {
    }

    private IEnumerator ShowTrapAnimals()
    {
        firstShowTrapAnimal = true;
        willShowAnimal = false;
        yield break;
    }

    /// <summary>
    /// A broken trap lets its catch go. It is finished, and shows its buttons to be taken back.
    /// </summary>
    private void BrokenTheTrap()
    {
		// The catch is dropped, not given to the player, and ShowThingsInTrap then hides every
		// slot.
		catchThings.Clear();
		ShowThingsInTrap();
		trapBefore.SetActive(false);
		trapBroken.SetActive(true);
		putFinish = true;
		buttons.SetActive(true);
    }

    private void CommInit()
    {
        // The trap is set down as finished. Its collider goes off, so OnTriggerEnter gets nothing
        // more from it.
        GetComponent<BoxCollider>().enabled = false;
        shadowSprite.enabled = true;
		// Without a broken model, putFinish stays false here.
		if (trapBroken != null)
		{
			foreach (SpriteRenderer spriteRenderer in trapBroken.GetComponentsInChildren<SpriteRenderer>())
			{
				spriteRenderer.ResetTweenSequence();
			}
			trapBefore.SetActive(false);
			trapAfter.SetActive(false);
			putFinish = true;
			trapBroken.SetActive(true);
		}
		if (buttons == null)
		{
			return;
		}
		buttons.SetActive(true);
		// Moving the piece reports the parent BoxingManager's name to the tutorial, and step 10
		// finishes when canGuild is false.
		if (TutorialController.instance != null)
		{
			TutorialController.instance.TouchMove(GetComponentInParent<BoxingManager>().transform.name);
			if (!PlayerGameData.playerGameData.canGuild && TutorialController.instance.currentStep == 10)
			{
				TutorialController.instance.StepDone();
			}
		}
    }

    /// <summary>
    /// Each thing caught shows in a slot of the trap with its icon; the trap is sprung while it
    /// holds any.
    /// </summary>
    private void ShowThingsInTrap()
    {
		// Slots fill in dictionary order, one per caught animal, and the rest are hidden. With
		// {A:2, B:1} and 4 slots, slots 0 and 1 show A, slot 2 shows B and slot 3 is off. Catch
		// beyond the slot count is kept but not drawn.
		int slot = 0;
		foreach (KeyValuePair<Wuping, int> thing in catchThings)
		{
			for (int n = 0; n < thing.Value && slot < catchInWupings.Length; n++, slot++)
			{
				catchInWupings[slot].sprite = thing.Key.icon;
				catchInWupings[slot].enabled = true;
			}
		}
		for (; slot < catchInWupings.Length; slot++)
		{
			catchInWupings[slot].enabled = false;
		}
		// The sprung model shows only while something is held.
		trapAfter.SetActive(catchThings.Count > 0);
    }

    private int CatchNum()
    {
		// Total of all counts, so {A:2, B:1} gives 3. catchMax and the bag check use this total.
		int total = 0;
		foreach (int n in catchThings.Values)
		{
			total += n;
		}
		return total;
    }

    public override void ReadyToPut()
    {
        // isInEditor turns true only when the spot fits the kind being held. In a listed case with
        // no fit, it keeps whatever value it had.
        switch (GameUIController.instance.controllingWupingType)
        {
            case Wuping.Huoshao_hole:
            case Wuping.Fire_Pit:
                if (!CheckIfNearPeople())
                {
                    boxInput.isInEditor = true;
                }
                break;
			case Wuping.Dream_stone:
				if (MyTools.CheckIfInBioZone(transform.position, "underGround") && !MyTools.CheckIfInBioZone(transform.position, "underGroundNoGreen"))
				{
					boxInput.isInEditor = true;
				}
				break;
			case Wuping.deepwater_steal_seed_trap:
				if (MyTools.CheckIfInBioZone(transform.position, "haishen"))
				{
					boxInput.isInEditor = true;
				}
				break;
			case Wuping.Square_trap:
				if (!MyTools.CheckIfInBioZone(transform.position, "underGround"))
				{
					boxInput.isInEditor = true;
				}
				break;
			case Wuping.Net_trap:
				if (NetTrap.CheckInPlace(transform.position, transform.rotation))
				{
					boxInput.isInEditor = true;
				}
				break;
			default:
				boxInput.isInEditor = false;
				break;
        }
		if (boxInput.isInEditor)
		{
			return;
		}
		foreach (SpriteRenderer spriteRenderer in allSprites)
		{
			if (spriteRenderer == shadowSprite)
			{
				// A spot that does not fit tints every sprite red at 1/dayPipRatio with its own
				// alpha. The shadow becomes white at alpha 0.3 (1 - 0.7).
				spriteRenderer.color = Color.white - new Color(0f, 0f, 0f, 0.7f);
				continue;
			}
			Color color = spriteRenderer.color;
			spriteRenderer.color = new Color(1f * (1f / TimeController.instance.dayPipRatio), 0f * (1f / TimeController.instance.dayPipRatio), 0f * (1f / TimeController.instance.dayPipRatio), color.a);
		}
		// During tutorial step 37 the seed trap's back and front parts appear.
		if (TutorialController.instance.currentStep == 37)
		{
			seedTrapBack.gameObject.SetActive(true);
			seedTrapFront.gameObject.SetActive(true);
		}
    }

    public override void NotToPut()
    {
		// Undoes the red tint of ReadyToPut. Sprites go grey at 1/nightPipRatio and the edit box
		// goes white at alpha 0.3.
		if (!boxInput.isInEditor)
		{
			foreach (SpriteRenderer spriteRenderer in allSprites)
			{
				if (spriteRenderer == shadowSprite)
				{
					spriteRenderer.color = Color.white;
					continue;
				}
				Color color = spriteRenderer.color;
				spriteRenderer.color = new Color(1f / TimeController.instance.nightPipRatio, 1f / TimeController.instance.nightPipRatio, 1f / TimeController.instance.nightPipRatio, color.a);
			}
			boxInput.greyIt.material.color = Color.white - new Color(0f, 0f, 0f, 0.7f);
		}
    }

    public override bool CheckIfCanPut()
    {
        bool result = true;
        // The same spot rules as CheckTrapInWrongZone, but turned around and read from the held
        // kind, not from trapType. A fire pit also fails in water, and any other kind fails.
        switch (GameUIController.instance.controllingWupingType)
        {
            case Wuping.Huoshao_hole:
            case Wuping.Fire_Pit:
                if (CheckIfNearPeople() || inWater)
                {
                    result = false;
                }
                break;
			case Wuping.Square_trap:
				if (MyTools.CheckIfInBioZone(transform.position, "underGround"))
				{
					result = false;
				}
				break;
            case Wuping.Dream_stone:
                if (!MyTools.CheckIfInBioZone(transform.position, "underGround") || MyTools.CheckIfInBioZone(transform.position, "underGroundNoGreen"))
                {
                    result = false;
                }
                break;
            case Wuping.deepwater_steal_seed_trap:
                if (!MyTools.CheckIfInBioZone(transform.position, "haishen"))
                {
                    result = false;
                }
                break;
			case Wuping.Net_trap:
				if (!NetTrap.CheckInPlace(transform.position, transform.rotation))
				{
					result = false;
				}
				break;
			default:
				result = false;
				break;
        }
        return result;
    }

    public override void SureToPut()
    {
        // The three-day count for breaking and for the break button starts here.
        lastPutDay = GameTimeManager.instance.day;
		switch (GameUIController.instance.controllingWupingType)
		{
		case Wuping.Square_trap:
			boxInput.isInEditor = false;
			GetComponent<BoxCollider>().enabled = true;
			// A square trap stays open. Its collider is enabled so OnTriggerEnter can catch, and
			// the parent BoxingManager is frozen.
			GetComponentInParent<BoxingManager>().MakeItFrozen();
			break;
		case Wuping.Net_trap:
			boxInput.isInEditor = false;
			GetComponent<BoxCollider>().enabled = true;
			// The net trap's parent, if one is found at this spot, refreshes its collider shape.
			NetTrap.FindParent(transform.position, transform.rotation)?.UpdateColliderShape();
			break;
		default:
			CommInit();
			break;
		}
		firstShowTrapAnimal = false;
    }

    public void GetCatchThing()
    {
		// A trap whose tag contains this text also sets gotWuziHand before it is emptied.
		if (this.nameTag.Contains("WuziGraveBuild117"))
		{
			PlayerGameData.playerGameData.gotWuziHand = true;
		}
		ClearCatchThing();
    }

    public void GiveUpTrap()
    {
        // The tag is not recorded, unlike HuishouBrokenTrap, so the Update check never removes
        // other copies.
        Destroy(base.gameObject);
    }

    public void HuishouBrokenTrap()
    {
        PlayerGameData.playerGameData.huishouWufangWupingIds.Add(nameTag);
        Destroy(base.gameObject);
    }

    /// <summary>
    /// The catch goes into the bag, all of it, or none while the bag has no room.
    /// </summary>
    private void ClearCatchThing()
    {
		// With nothing caught, a tip is shown and nothing changes.
		if (CatchNum() == 0)
		{
			TipCanvas.instance.AddTipText(GameManager_Build.GetLocalStr((int)LangKey.NothingInTrap));
			return;
		}
		// The bag is checked against the whole total. If it lacks room, the whole catch stays in
		// the trap.
		if (!HandWupingManager.instance.CheckPagIsEnough(CatchNum()))
		{
			return;
		}
		foreach (KeyValuePair<Wuping, int> thing in catchThings)
		{
			HandWupingManager.instance.AddHandThing(thing.Key, thing.Value);
		}
		catchThings.Clear();
		ShowThingsInTrap();
    }

    /// <summary>
    /// An animal of a home that walks into a set trap is caught, while the trap has room for it.
    /// </summary>
    private void OnTriggerEnter(Collider collider)
    {
		BaseAI animal = collider.GetComponent<BaseAI>();
		// Dead animals, animals with no home, finished traps and full traps catch nothing. With
		// catchMax 3, a fourth animal is ignored.
		if (animal == null || animal.isDie || animal.myHome == null || putFinish || CatchNum() >= catchMax)
		{
			return;
		}
		// The catch kind is the home's animal name plus "Obj". It must be a Wuping name, or Parse
		// throws.
		Wuping thing = System.Enum.Parse<Wuping>(animal.myHome.animal + "Obj");
		// TryGetValue leaves num at 0 for a new kind, so the first catch stores 1.
		catchThings.TryGetValue(thing, out int num);
		catchThings[thing] = num + 1;
		animal.BeCatch();
		ShowThingsInTrap();
    }

    private void OnTriggerExit(Collider collider)
    {
    }

    /// <summary>
    /// The trap is kept with the map: its kind, spot, tag and days.
    /// </summary>
    public override PlaceSave GetPlaceSave()
    {
		PlaceSave save = new PlaceSave();
		save.wpName = trapType.ToString();
		save.x = transform.position.x;
		save.y = transform.position.y;
		save.z = transform.position.z;
		save.saveData = nameTag;
		// These two days let a reloaded trap keep its break timing.
		save.lastPutDay = lastPutDay;
		save.checkPutDay = checkPutDay;
		return save;
    }

    public override void RebuildSaveData(PlaceSave data)
    {
		// A rebuilt trap counts as finished, so it catches nothing new.
		putFinish = true;
		nameTag = data.saveData;
        lastPutDay = data.lastPutDay;
        checkPutDay = data.checkPutDay;
		// A wpType of 0 rebuilds the trap in its broken look with the shadow hidden.
		if (data.wpType == 0f)
		{
			shadowSprite.enabled = false;
			trapBroken.SetActive(true);
			foreach (SpriteRenderer spriteRenderer in allSprites)
			{
				spriteRenderer.ResetTweenSequence();
			}
		}
		// The saved catch is read back from yourTags and drawn in the slots.
		if (data.catchNum > 0)
		{
			foreach (KeyValuePair<Wuping, int> item in MyTools.ParseIntNameDic<Wuping>(data.yourTags))
			{
				catchThings.Add(item.Key, item.Value);
			}
			ShowThingsInTrap();
		}
    }

    public void GiveYouer()
    {
    }

    private IEnumerator EndGiveYouer()
    {
        yield break;
    }

    private void RefushYouerBtn()
    {
    }
}
