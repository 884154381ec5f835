using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A single shared reference is kept in the static instance field, so other components reach this
/// manager through PlaceManager.instance.
/// </summary>
public class PlaceManager : MonoBehaviour
{
	public static PlaceManager instance;

	public Dictionary<int, Vector3> trapTotals;

	public Dictionary<int, PlaceFood> foodHistory;

	/// <summary>
	/// Nested lookup: two integer keys lead to a list of PlaceParam entries, so both keys must be
	/// known before any entry can be found.
	/// </summary>
	private Dictionary<int, Dictionary<int, List<PlaceParam>>> datas;

	public Dictionary<float, Vector3[]> birdPoints;

	private Dictionary<string, List<BaseWupi>> gameObjs;

	/// <summary>
	/// Shown objects are nested the same way as datas, with two integer keys in front of each list.
	/// </summary>
	public Dictionary<int, Dictionary<int, List<BaseWupi>>> showObjs;

	public Dictionary<string, PlaceChange> changeObjs;

	public List<string> followObjs;

	public List<BaseWupi> mySaveData;

	public List<Vector3> awayFromHereVe3;

	public List<Vector3> awayFromTrapVe3;

	private List<PlaceSave> myPlaceDatas;

	public BasePlace placeData;

	private int x;

	private int z;

	private int lastX;

	private int lastZ;

	private int limitXLong;

	private int limitZLong;

	private float clearTimeBetween;

	private bool init;

	private float clearTime;

	private bool cleaning;

	public SqliteUtil sqlUtil;

	public int bigAnimalDay;

	public int middleAnimalDay;

	public int attackAnimalDay;

	public int mudiaoAddGold;

	public int fishingToolCount;

	public int extraInt;

	public string extraStr;

	private Dictionary<RankingParam, int> rankingMap;

	public bool inSaveCleaning;

	private List<TaskParam> needSavetasks;

	public void AddChangeObj(string nameTag, int status, float type)
	{
	}

	public void RemoveMoveData(string nameTag, Vector3 pos)
	{
	}

	public void AddMoveData(BaseWupi baseWupi)
	{
	}

	private void AddChangeObjPos(string nameTag, float type, Vector3 pos)
	{
	}

	private void LoadMyPlaceData()
	{
	}

	/// <summary>
	/// This is an IEnumerator, so it only runs when started with StartCoroutine.
	/// </summary>
	private IEnumerator InitFamilyState(string familyData)
	{
		yield break;
	}

	private void AfterSaveReBuildData()
	{
	}

	/// <summary>
	/// This is a coroutine, so it must be started with StartCoroutine.
	/// </summary>
	private IEnumerator LoadGameScene(Vector3 pos)
	{
		yield break;
	}

	private void CleanObjs(int minX, int maxX, int minZ, int maxZ, bool ifCleanAll)
	{
	}

	/// <summary>
	/// The bounds are given as minimum and maximum X and Z, the same order CleanObjs takes.
	/// </summary>
	private IEnumerator ShowObjs(int minX, int maxX, int minZ, int maxZ, bool ifShowAll, bool isFirstBuild)
	{
		yield break;
	}

	private void AddData(PlaceParam param, bool isFirstBuild, int i, int j)
	{
	}

	public void SaveChangeDataObj()
	{
	}

	private void SyncSaveAllData()
	{
	}

	/// <summary>
	/// The result is a bool, so callers can branch on whether the save went ahead.
	/// </summary>
	private bool GoThreadSaveMyPlaceData()
	{
		return default(bool);
	}

	private void GoThreadSaveTask()
	{
	}

	private void SaveMyPersonalData()
	{
	}

	public void FlushDataOneDayStart()
	{
	}

	public bool IfAwayFromVe3(Vector3 pos)
	{
		return default(bool);
	}

	public void AddFoodHistory(int foodType, float foodValue)
	{
	}

	public void AddRankingParam(RankingParam param, int num)
	{
	}
}
