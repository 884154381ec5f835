/*
 * Keeps the map around the player built from the place's data file, in ground cells 10 units wide,
 * and saves what the player changes in SQLite tables. Start loads the place and opens the
 * database, then LoadMyPlaceData reads the saved changes, the player's things and the personal
 * rows and moves the player. After that, LoadGameScene sorts every data line into datas by cell
 * and builds the cells around the player. Once init is set, Update rebuilds whenever the player's
 * cell changes: CleanObjs destroys cells out of range, and ShowObjs builds new ones through
 * AddData, which applies changeObjs. SaveChangeDataObj writes everything back, and
 * FlushDataOneDayStart drops changes whose regrow day has come.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlaceManager : MonoBehaviour
{
	/// <summary>
	/// The single PlaceManager, set in Awake; the other managers reach the map through it.
	/// </summary>
	public static PlaceManager instance;

	public Dictionary<int, Vector3> trapTotals;

	public Dictionary<int, PlaceFood> foodHistory;

	/// <summary>
	/// The place's things from its data file, by x cell and then z cell; filled once in
	/// LoadGameScene and never emptied, so cells can be built again after being cleaned.
	/// </summary>
	private Dictionary<int, Dictionary<int, List<PlaceParam>>> datas;

	public Dictionary<float, Vector3[]> birdPoints;

	/// <summary>
	/// Built things by tag, each as a one-item list; AddData skips a tag found here, so nothing is
	/// built twice.
	/// </summary>
	private Dictionary<string, List<BaseWupi>> gameObjs;

	/// <summary>
	/// Built things by cell; a cell key here marks the cell as shown, even with an empty list, and
	/// ShowObjs skips such cells.
	/// </summary>
	public Dictionary<int, Dictionary<int, List<BaseWupi>>> showObjs;

	/// <summary>
	/// The player's changes to place things, by tag: status, day changed, day it regrows and any
	/// new position; read from and written to the placechange table.
	/// </summary>
	public Dictionary<string, PlaceChange> changeObjs;

	public List<string> followObjs;

	/// <summary>
	/// The player's own placed things, written to the placesave table; entries for destroyed things
	/// are null and are skipped or removed.
	/// </summary>
	public List<BaseWupi> mySaveData;

	public List<Vector3> awayFromHereVe3;

	public List<Vector3> awayFromTrapVe3;

	/// <summary>
	/// Rows read from placesave, used by LoadGameScene to build the player's things again.
	/// </summary>
	private List<PlaceSave> myPlaceDatas;

	public BasePlace placeData;

	/// <summary>
	/// The player's current cell, and in lastX and lastZ the cell the map was last built around.
	/// </summary>
	private int x;

	private int z;

	private int lastX;

	private int lastZ;

	private int limitXLong;

	private int limitZLong;

	private float clearTimeBetween;

	/// <summary>
	/// Set at the end of LoadGameScene; until then Update and SaveChangeDataObj do nothing.
	/// </summary>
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

	/// <summary>
	/// True while a save runs, so a second SaveChangeDataObj call returns at once.
	/// </summary>
	public bool inSaveCleaning;

	private List<TaskParam> needSavetasks;

	private void Awake()
	{
		instance = this;
		trapTotals = new Dictionary<int, Vector3>();
		foodHistory = new Dictionary<int, PlaceFood>();
		datas = new Dictionary<int, Dictionary<int, List<PlaceParam>>>();
		gameObjs = new Dictionary<string, List<BaseWupi>>();
		showObjs = new Dictionary<int, Dictionary<int, List<BaseWupi>>>();
		changeObjs = new Dictionary<string, PlaceChange>();
		myPlaceDatas = new List<PlaceSave>();
		rankingMap = new Dictionary<RankingParam, int>();
		needSavetasks = new List<TaskParam>();
		// The cells shown on each side of the player's cell, and how often the player's cell is checked.
		limitXLong = 1;
		limitZLong = 1;
		clearTimeBetween = 0.5f;
	}

	/// <summary>
	/// Loads the map the player entered: its place, its save, and the world around the player.
	/// </summary>
	private void Start()
	{
		// sqlUtil has to exist before LoadMyPlaceData, which creates and reads the tables through
		// it.
		placeData = PlaceUtil.LoadPlaceData(GameData.gameLevel);
		sqlUtil = new SqliteUtil(JsonManager.instance.myJsonString);
		LoadMyPlaceData();
		// LoadMyPlaceData has already put the player at the saved position, so the first cells are
		// built around it.
		StartCoroutine(LoadGameScene(PeoplePlayer.instance.transform.position));
	}

	/// <summary>
	/// When the player walks into another cell, the cells around it are shown and the others hidden.
	/// </summary>
	private void Update()
	{
		if (!init || Time.time < clearTime)
		{
			return;
		}
		clearTime = Time.time + clearTimeBetween;
		x = Cell(PeoplePlayer.instance.transform.position.x);
		z = Cell(PeoplePlayer.instance.transform.position.z);
		// Only a change of cell rebuilds. For example, moving from x 19.5 to 20.1 takes the cell
		// from 1 to 2, so column 0 is cleaned and column 3 is built.
		if (x != lastX || z != lastZ)
		{
			lastX = x;
			lastZ = z;
			// Cleaning comes first; the cells still in range stay in showObjs, so ShowObjs builds
			// only the new ones.
			CleanObjs(x - limitXLong, x + limitXLong, z - limitZLong, z + limitZLong, false);
			StartCoroutine(ShowObjs(x - limitXLong, x + limitXLong, z - limitZLong, z + limitZLong, false, false));
		}
	}

	private void OnDestroy()
	{
		if (sqlUtil != null)
		{
			sqlUtil.Close();
		}
	}

	/// <summary>
	/// The cell, 10 wide, that a coordinate of the ground falls in.
	/// </summary>
	public static int Cell(float pos)
	{
		// Floors, so negative coordinates go down a cell: -0.5 gives -1, and 25 gives 2.
		return Mathf.FloorToInt(pos / 10f);
	}

	public void BuildData(PlaceParam param, bool isFirstBuild, int i, int j)
	{
		AddData(param, isFirstBuild, i, j);
	}

	public void AddChangeObj(string nameTag, int status, float type)
	{
		// A change of a type with regrow days in the flush map lasts that many days; others stay.
		int[] days;
		PlaceChange change = new PlaceChange();
		change.wpType = type;
		change.status = status;
		change.beChangeDay = GameTimeManager.instance.day;
		// For example, a type with regrow days [3] changed on day 5 regrows on day 8; a 0 here is
		// never dropped by FlushDataOneDayStart.
		change.beRelifeNextDay = PlaceConstants.flushMap.TryGetValue(type, out days) ? change.beChangeDay + days[0] : 0;
		PlaceChange old;
		// The new change replaces the old one but keeps a position already recorded for this tag.
		change.newPos = changeObjs.TryGetValue(nameTag, out old) ? old.newPos : Vector3.zero;
		changeObjs[nameTag] = change;
	}

	public void RemoveMoveData(string nameTag, Vector3 pos)
	{
		// Also drops entries for destroyed things; the -1 type is used only if no change exists
		// yet for the tag.
		mySaveData.RemoveAll(wupi => wupi == null || wupi.nameTag == nameTag);
		AddChangeObjPos(nameTag, -1f, pos);
	}

	public void AddMoveData(BaseWupi baseWupi)
	{
		// Calling again for the same thing adds no second entry, but its position is recorded
		// again.
		if (!mySaveData.Contains(baseWupi))
		{
			mySaveData.Add(baseWupi);
		}
		// Only these types record their position in changeObjs, so AddData builds them where they
		// were moved to.
		if (PlaceConstants.needSaveOldPos.Contains(baseWupi.wpType))
		{
			AddChangeObjPos(baseWupi.nameTag, baseWupi.wpType, baseWupi.transform.position);
		}
	}

	private void AddChangeObjPos(string nameTag, float type, Vector3 pos)
	{
		PlaceChange change;
		// An existing change keeps its type, status and days; only its position is replaced.
		if (!changeObjs.TryGetValue(nameTag, out change))
		{
			change = new PlaceChange();
			change.wpType = type;
			change.beChangeDay = GameTimeManager.instance.day;
			changeObjs[nameTag] = change;
		}
		change.newPos = pos;
	}

	private void LoadMyPlaceData()
	{
		// The place's changes, the player's own things and the player's day, position and bag, as last saved.
		sqlUtil.CreateTable("placechange", "nameTag", "wpType", "status", "beChangeDay", "beRelifeNextDay", "x", "y", "z");
		// The columns read here are in the same order as the arrays GoThreadSaveMyPlaceData and
		// SaveMyPersonalData write, so both sides must change together.
		sqlUtil.CreateTable("placesave", "wpName", "x", "y", "z", "saveData", "lastPutDay", "checkPutDay", "isEnd");
		sqlUtil.CreateTable("personal", "key", "value");
		foreach (string[] row in sqlUtil.LoadTable("placechange", 8))
		{
			PlaceChange change = new PlaceChange();
			change.wpType = float.Parse(row[1]);
			change.status = int.Parse(row[2]);
			change.beChangeDay = int.Parse(row[3]);
			change.beRelifeNextDay = int.Parse(row[4]);
			change.newPos = new Vector3(float.Parse(row[5]), float.Parse(row[6]), float.Parse(row[7]));
			changeObjs[row[0]] = change;
		}
		foreach (string[] row in sqlUtil.LoadTable("placesave", 8))
		{
			PlaceSave save = new PlaceSave();
			save.wpName = row[0];
			save.x = float.Parse(row[1]);
			save.y = float.Parse(row[2]);
			save.z = float.Parse(row[3]);
			save.saveData = row[4];
			save.lastPutDay = int.Parse(row[5]);
			save.checkPutDay = int.Parse(row[6]);
			save.isEnd = int.Parse(row[7]);
			myPlaceDatas.Add(save);
		}
		// PlantsManager fills its plant data from its own table through the same sqlUtil.
		PlantsManager.instance.LoadPlantsData();
		// The place's start position is used unless a saved "pos" row replaces it.
		Vector3 pos = placeData.GetPeoplePos();
		HealthManager.instance.FastPlayHealth(0);
		foreach (string[] row in sqlUtil.LoadTable("personal", 2))
		{
			// SaveMyPersonalData joins each value with '_', so splitting gives the parts back.
			string[] values = row[1].Split('_');
			if (row[0] == "day")
			{
				GameTimeManager.instance.day = int.Parse(values[0]);
				GameTimeManager.instance.clock = float.Parse(values[1]);
				// A night that began before the save has already passed over the place.
				GameTimeManager.instance.isNight = GameTimeManager.instance.isNightHour;
			}
			else if (row[0] == "pos")
			{
				pos = new Vector3(float.Parse(values[0]), float.Parse(values[1]), float.Parse(values[2]));
			}
			else if (row[0] == "health")
			{
				HealthManager.instance.ReloadSaveData(float.Parse(values[0]), float.Parse(values[1]), float.Parse(values[2]), float.Parse(values[3]));
			}
			else if (row[0] == "family")
			{
				// The family data waits in a coroutine until LaolaPlayer has finished its init.
				StartCoroutine(InitFamilyState(row[1]));
			}
			else if (row[0] == PrefsPlayerInfo.PlayerHandThings.ToString())
			{
				// Hand things are kind and count pairs. For example, "3_2_7_1" adds kind 3 twice
				// and kind 7 once; an empty value splits into one part and adds nothing.
				for (int i = 1; i < values.Length; i += 2)
				{
					HandWupingManager.instance.AddHandThing((Wuping)int.Parse(values[i - 1]), int.Parse(values[i]));
				}
			}
		}
		// This runs after the rows, so it uses the saved day.
		HealthManager.instance.ReloadDayData(GameTimeManager.instance.day);
		// This comes last, before Start hands this position to LoadGameScene.
		PeoplePlayer.instance.transform.position = pos;
	}

	private IEnumerator InitFamilyState(string familyData)
	{
		while (!LaolaPlayer.instance.initEnd)
		{
			yield return null;
		}
		LaolaManager.instance.SetFamilyData(familyData);
	}

	private void AfterSaveReBuildData()
	{
		// Things destroyed since they were recorded are dropped once the save is written.
		mySaveData.RemoveAll(wupi => wupi == null);
		inSaveCleaning = false;
	}

	private IEnumerator LoadGameScene(Vector3 pos)
	{
		// With no data file the place has no things, but the player's saved things are still
		// built.
		string[] lines = GameDataFileUtil.ReadPlaceDataFile("Place/" + placeData.GetType().Name) ?? new string[0];
		foreach (string line in lines)
		{
			// tag;type;prefab;x;y;z;scale;status;regrowDays
			string[] cols = line.Split(';');
			PlaceParam param = new PlaceParam(float.Parse(cols[1]), new Vector3(float.Parse(cols[3]), float.Parse(cols[4]), float.Parse(cols[5])));
			param.wpTag = cols[0];
			param.prefabName = cols[2];
			param.scale = float.Parse(cols[6]);
			param.status = int.Parse(cols[7]);
			// prefabMap and flushMap are keyed by type, so a later line of the same type
			// overwrites; regrow days of 0 or less leave flushMap as it is.
			PlaceConstants.prefabMap[param.wpType] = param.prefabName;
			if (int.Parse(cols[8]) > 0)
			{
				PlaceConstants.flushMap[param.wpType] = new int[] { int.Parse(cols[8]) };
			}
			// For example, a thing at (25, y, -3) goes into datas[2][-1].
			int i = Cell(param.pos.x);
			int j = Cell(param.pos.z);
			if (!datas.ContainsKey(i))
			{
				datas[i] = new Dictionary<int, List<PlaceParam>>();
			}
			if (!datas[i].ContainsKey(j))
			{
				datas[i][j] = new List<PlaceParam>();
			}
			datas[i][j].Add(param);
		}
		birdPoints = placeData.ListBirdPoints() ?? new Dictionary<float, Vector3[]>();
		x = lastX = Cell(pos.x);
		z = lastZ = Cell(pos.z);
		// The first cells are built with isFirstBuild true and finished before the player's things
		// are placed.
		yield return StartCoroutine(ShowObjs(x - limitXLong, x + limitXLong, z - limitZLong, z + limitZLong, false, true));
		// The player's own things come back where they were saved.
		foreach (PlaceSave save in myPlaceDatas)
		{
			// Each saved thing is built again from its prefab and added to mySaveData, so the next
			// save writes it again.
			GameObject prefab = Resources.Load<GameObject>("Place/" + save.wpName);
			BaseWupi wupi = Instantiate(prefab).GetComponent<BaseWupi>();
			wupi.transform.position = new Vector3(save.x, save.y, save.z);
			wupi.RebuildSaveData(save);
			mySaveData.Add(wupi);
		}
		// Set last, so Update and saves start only when the map is complete.
		init = true;
	}

	private void CleanObjs(int minX, int maxX, int minZ, int maxZ, bool ifCleanAll)
	{
		// Hides the shown cells outside the bounds, or all of them.
		foreach (int i in new List<int>(showObjs.Keys))
		{
			foreach (int j in new List<int>(showObjs[i].Keys))
			{
				if (ifCleanAll || i < minX || i > maxX || j < minZ || j > maxZ)
				{
					foreach (BaseWupi wupi in showObjs[i][j])
					{
						// Things of alwaysShow types stay in the scene and in gameObjs, so when
						// their cell is shown again AddData skips them.
						if (wupi != null && !PlaceConstants.alwaysShow.Contains(wupi.wpType))
						{
							wupi.BeHidden();
							gameObjs.Remove(wupi.nameTag);
							Destroy(wupi.gameObject);
						}
					}
					// Removing the cell key lets ShowObjs build the cell again when it comes back
					// in range.
					showObjs[i].Remove(j);
				}
			}
		}
	}

	private IEnumerator ShowObjs(int minX, int maxX, int minZ, int maxZ, bool ifShowAll, bool isFirstBuild)
	{
		foreach (KeyValuePair<int, Dictionary<int, List<PlaceParam>>> column in datas)
		{
			foreach (KeyValuePair<int, List<PlaceParam>> cell in column.Value)
			{
				bool inBounds = column.Key >= minX && column.Key <= maxX && cell.Key >= minZ && cell.Key <= maxZ;
				// All matching cells are built in one frame; the coroutine only ends with yield
				// break.
				if ((ifShowAll || inBounds) && !(showObjs.ContainsKey(column.Key) && showObjs[column.Key].ContainsKey(cell.Key)))
				{
					foreach (PlaceParam param in cell.Value)
					{
						AddData(param, isFirstBuild, column.Key, cell.Key);
					}
				}
			}
		}
		yield break;
	}

	private void AddData(PlaceParam param, bool isFirstBuild, int i, int j)
	{
		// The cell entry is made even when the thing is skipped, so the cell counts as shown.
		if (!showObjs.ContainsKey(i))
		{
			showObjs[i] = new Dictionary<int, List<BaseWupi>>();
		}
		if (!showObjs[i].ContainsKey(j))
		{
			showObjs[i][j] = new List<BaseWupi>();
		}
		if (gameObjs.ContainsKey(param.wpTag))
		{
			return;
		}
		// A changed thing is built with its changed status and where it was moved to.
		int status = param.status;
		Vector3 pos = param.pos;
		PlaceChange change;
		if (changeObjs.TryGetValue(param.wpTag, out change))
		{
			status = change.status;
			// A zero position means no move was recorded, so the place's position is kept.
			if (change.newPos != Vector3.zero)
			{
				pos = change.newPos;
			}
		}
		GameObject prefab = Resources.Load<GameObject>("Place/" + param.prefabName);
		GameObject obj = Instantiate(prefab);
		obj.name = param.wpTag;
		BaseWupi wupi = obj.GetComponent<BaseWupi>();
		wupi.wpType = param.wpType;
		wupi.BeShow(pos, param.scale, param.wpTag, status, isFirstBuild);
		// The minimap shows the camps, the signposts and the things it finds by their Goodtip.
		if (wupi is BaseYingdiWupi)
		{
			// The camp icon's key is the tag twice, joined by a comma.
			MapManager.instance.BuildYingdiShowIcon(param.wpTag + "," + param.wpTag, pos, 0);
		}
		else if (param.prefabName == "lubiao")
		{
			MapManager.instance.BuildLubiaoShowIcon(param.wpTag, pos, 0);
		}
		else if (obj.GetComponent<Goodtip>() != null)
		{
			MapManager.instance.ShowMyFindThing(wupi);
		}
		showObjs[i][j].Add(wupi);
		gameObjs[param.wpTag] = new List<BaseWupi> { wupi };
	}

	public void SaveChangeDataObj()
	{
		if (!init || inSaveCleaning)
		{
			return;
		}
		// Plants are saved first, because SavePlantsData adds each plot's status to changeObjs
		// before it is written.
		inSaveCleaning = true;
		PlantsManager.instance.SavePlantsData();
		SyncSaveAllData();
		AfterSaveReBuildData();
	}

	private void SyncSaveAllData()
	{
		GoThreadSaveMyPlaceData();
		GoThreadSaveTask();
		SaveMyPersonalData();
	}

	private bool GoThreadSaveMyPlaceData()
	{
		List<string[]> changes = new List<string[]>();
		foreach (KeyValuePair<string, PlaceChange> pair in changeObjs)
		{
			PlaceChange c = pair.Value;
			// The eight values follow the placechange column order that LoadMyPlaceData parses.
			changes.Add(new string[] { pair.Key, c.wpType.ToString(), c.status.ToString(), c.beChangeDay.ToString(), c.beRelifeNextDay.ToString(), c.newPos.x.ToString(), c.newPos.y.ToString(), c.newPos.z.ToString() });
		}
		sqlUtil.SaveTable("placechange", changes);
		List<string[]> saves = new List<string[]>();
		foreach (BaseWupi wupi in mySaveData)
		{
			// Destroyed things and things that give no PlaceSave are left out of the table.
			PlaceSave s = wupi == null ? null : wupi.GetPlaceSave();
			if (s != null)
			{
				saves.Add(new string[] { s.wpName, s.x.ToString(), s.y.ToString(), s.z.ToString(), s.saveData, s.lastPutDay.ToString(), s.checkPutDay.ToString(), s.isEnd.ToString() });
			}
		}
		sqlUtil.SaveTable("placesave", saves);
		return true;
	}

	private void GoThreadSaveTask()
	{
		// The map's days survived, as the scene detail shows them.
		Service.Instance.account.totalLevels[0, GameData.gameLevel] = GameTimeManager.instance.day;
		Service.Instance.account.SaveDB();
	}

	public void SaveMyPersonalData()
	{
		Vector3 pos = PeoplePlayer.instance.transform.position;
		HealthManager health = HealthManager.instance;
		List<string> handThings = new List<string>();
		foreach (KeyValuePair<Wuping, int> thing in HandWupingManager.instance.handThings)
		{
			handThings.Add((int)thing.Key + "_" + thing.Value);
		}
		// Each value is joined with '_' for LoadMyPlaceData to split. For example, day 4 at clock
		// 13.5 is stored as "4_13.5".
		sqlUtil.SaveTable("personal", new List<string[]>
		{
			new string[] { "day", GameTimeManager.instance.day + "_" + GameTimeManager.instance.clock },
			new string[] { "pos", pos.x + "_" + pos.y + "_" + pos.z },
			new string[] { "health", health.myShiwuNum + "_" + health.myWaterNum + "_" + health.myTiliNum + "_" + health.myHealthNum },
			new string[] { "family", LaolaManager.instance.GetFamilySaveData() },
			new string[] { PrefsPlayerInfo.PlayerHandThings.ToString(), string.Join("_", handThings) }
		});
	}

	public void FlushDataOneDayStart()
	{
		// Changes whose days are over are dropped, and their shown things are built again as the
		// place has them: gathered things grow back.
		foreach (string tag in new List<string>(changeObjs.Keys))
		{
			PlaceChange change = changeObjs[tag];
			// For example, a change due to regrow on day 8 is kept on days 6 and 7 and dropped
			// once the day reaches 8.
			if (change.beRelifeNextDay > 0 && change.beRelifeNextDay <= GameTimeManager.instance.day)
			{
				changeObjs.Remove(tag);
				// The plant's saved state for the tag is dropped with the change.
				PlantsManager.instance.plantParams.Remove(tag);
				if (gameObjs.ContainsKey(tag))
				{
					// A shown thing is reset in place to the place's status and position; one not
					// shown is built plainly the next time, because its change is gone.
					BaseWupi wupi = gameObjs[tag][0];
					foreach (Dictionary<int, List<PlaceParam>> column in datas.Values)
					{
						foreach (List<PlaceParam> cell in column.Values)
						{
							PlaceParam param = cell.Find(p => p.wpTag == tag);
							if (param != null)
							{
								wupi.BeHidden();
								wupi.BeShow(param.pos, param.scale, tag, param.status, false);
							}
						}
					}
				}
			}
		}
		// The night's autosave, as the settings have it.
		if (PlayerManager.instance.lasData.DOT_autoSaveOverNight)
		{
			ExitManager.instance.AutoSaveGame(0f);
		}
	}

	public bool IfAwayFromVe3(Vector3 pos)
	{
		// True when pos is at least 2 from every point to keep away from.
		foreach (Vector3 point in awayFromHereVe3)
		{
			// With an empty list nothing is near, so the result is true.
			if (Vector3.Distance(point, pos) < 2f)
			{
				return false;
			}
		}
		return true;
	}

	public void AddFoodHistory(int foodType, float foodValue)
	{
		// The day's food, by kind: 0 meat, 1 fruit, other kinds the third value.
		int day = GameTimeManager.instance.day;
		if (!foodHistory.ContainsKey(day))
		{
			foodHistory[day] = new PlaceFood();
		}
		if (foodType == 0)
		{
			foodHistory[day].meatFoodValue += foodValue;
		}
		else if (foodType == 1)
		{
			foodHistory[day].fruitFoodValue += foodValue;
		}
		else
		{
			foodHistory[day].co3FoodValue += foodValue;
		}
	}

	public void AddRankingParam(RankingParam param, int num)
	{
		int count;
		// A missing key leaves count 0, so the first call stores num.
		rankingMap.TryGetValue(param, out count);
		rankingMap[param] = count + num;
	}
}
