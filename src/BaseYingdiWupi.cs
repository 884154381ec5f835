using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Camp building that is placed, built and holds a store of goods; the boat derives from it and
/// reuses its store and save fields.
/// </summary>
public class BaseYingdiWupi : BaseWupi
{
	public bool CanUse()
	{
		return gameObject.activeInHierarchy;
	}

	/// <summary>
	/// Unity runs only this class's own Awake, Start and FixedUpdate; subclasses that declare their
	/// own do not get these run as well.
	/// </summary>
	private void Awake()
	{
		storeThings = new Dictionary<Wuping, int>();
	}

	private void Start()
	{
	}

	private void FixedUpdate()
	{
	}

	/// <summary>
	/// Protected so derived classes can call it from their own update methods.
	/// </summary>
	protected void BaseUpdate()
	{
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

	/// <summary>
	/// The building stands where it was put.
	/// </summary>
	public override void FinishToBuild()
	{
		hold = true;
		buildFinished = true;
	}

	public void ShowButtonsBySitRun()
	{
	}

	public override bool CheckIfCanPut()
	{
		return false;
	}

	public Vector3 SetPointSleep()
	{
		return default(Vector3);
	}

	public void SetStoreObjShow()
	{
	}

	public void SetStoreObjHidden()
	{
	}

	private void OnTriggerEnter(Collider collider)
	{
		LaolaPlayer laola = collider.GetComponent<LaolaPlayer>();
		if (laola != null)
		{
			laola.lastYingdi = this;
			laola.lastYingdiHashCode = GetHashCode();
			LaolaManager.instance.ClearAutoEatFail(this);
		}
	}

	private void OnTriggerExit(Collider collider)
	{
	}

	public void HideButtons()
	{
	}

	public void HideDestroyButtons()
	{

	}

	public void CheckShowHomeMeats()
	{
	}

	public override PlaceSave GetPlaceSave()
	{
		return null;
	}

	public override void RebuildSaveData(PlaceSave data)
	{

	}

	public void DestroyYingdi()
	{
	}

	public void SureDestroyYingdi()
	{
	}
    public UnityEngine.Transform sleepPointLeft;

    public UnityEngine.Transform sleepPointRight;

    public string GetStoreNumStr()
	{
		return null;
	}

	public int GetNumByWuping(Wuping wp)
	{
		int num;
		return storeThings != null && storeThings.TryGetValue(wp, out num) ? num : 0;
	}

	/// <summary>
	/// How many of wp the camp keeps, at most max.
	/// </summary>
	public int CheckNum(Wuping wp, int max)
	{
		return Mathf.Min(GetNumByWuping(wp), max);
	}

	/// <summary>
	/// Takes num of wp from the camp's store.
	/// </summary>
	public void RemoveFloorItem(Wuping wp, int num)
	{
		storeThings[wp] = Mathf.Max(0, GetNumByWuping(wp) - num);
	}

	/// <summary>
	/// Builds a structure at the camp from its prefab, put down beside the ones built before. It
	/// stands in the world on its own, so it stays when the camp is out of sight.
	/// </summary>
	public void AddStructureLogic(GameObject structure)
	{
		// A trap is made into the bag, to be put where it may stand.
		BaseTrapWupi trap = structure.GetComponent<BaseTrapWupi>();
		if (trap != null)
		{
			HandWupingManager.instance.AddHandThing(trap.trapType, 1);
			return;
		}
		GameObject built = Instantiate(structure);
		structures.Add(built);
		built.transform.position = transform.position + new Vector3(1.5f * structures.Count, 0f, 0f);
		built.SetActive(true);
		built.GetComponent<BaseWupi>().FinishToBuild();
	}

	public int GetStoreMax()
	{
		return 0;
	}

	public bool LaolaAutoGiveFireWood()
	{
		return false;
	}

	public bool LaolaAutoEatShiwu(int type)
	{
		return LaolaAutoEat(type, 0);
	}

	public bool LaolaAutoEatWater(int type)
	{
		return LaolaAutoEat(type, 1);
	}

	/// <summary>
	/// The first stored thing that gives food (part 0) or water (part 1) is eaten whole.
	/// </summary>
	private bool LaolaAutoEat(int type, int part)
	{
		int index = DayChest.instance.proflip.FindIndex(wp => wp.enery[part] > 0f);
		if (index < 0)
		{
			return false;
		}
		float[] enery = DayChest.instance.proflip[index].enery;
		DayChest.instance.proflip.RemoveAt(index);
		DayChest.instance.RefreshChestList();
		LaolaManager.instance.AutoEatWuping(enery[0], enery[1], type);
		return true;
	}

	/// <summary>
	/// Takes the amount to lose and a score per item type; the ref string is filled by the callee
	/// for the caller to show.
	/// </summary>
	public int LoseWupingByAnimalAttack(int loseNum, Dictionary<Wuping, int> wupingScoreMap, ref string loseSomeThing)
	{
		return 0;
	}

	public BuildThing buildThing;

	protected Collider[] colliders;

	public SpriteRenderer[] allSprites;

	public BoxInput boxInput;

	protected TreeHidden treeHidden;

	/// <summary>
	/// What the building saves of itself.
	/// </summary>
	protected BuildingSave buildingSave = new BuildingSave();

	/// <summary>
	/// True while the player is inside the building.
	/// </summary>
	protected bool isInBuilding;

	/// <summary>
	/// True once the building stands where it was put.
	/// </summary>
	protected bool hold;

	/// <summary>
	/// The enemies near the building.
	/// </summary>
	protected List<GameObject> NearrestTargets = new List<GameObject>();

	/// <summary>
	/// The structures built at the camp.
	/// </summary>
	public List<GameObject> structures = new List<GameObject>();

	public GameObject storeObj;

	protected bool buildFinished;

	protected bool doBuild;

	protected float buildTime;

	protected int buildOrder;

    public string stroeId;

	/// <summary>
	/// Keyed by item type, so each Wuping has at most one count entry.
	/// </summary>
	public Dictionary<Wuping, int> storeThings;

	public HomeMeatEnity[] homeMeats;

	public int storeNum;

	private int storeMax;

	public GameObject yingdiDestroyBtn;

	public GameObject noBuildBox;
}
