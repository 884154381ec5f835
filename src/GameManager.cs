using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The play scene's game: the things of nature that drop where animals fall, the player's map of
/// picked items, the player's perks, and the game's board.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager Instance;

	public static int curenScriptId;

	public NatureObjCtrl NatureObjCtrl = new NatureObjCtrl();

	public MapCtrl MapCtrl = new MapCtrl();

	public PlayerStats PlayerStats = new PlayerStats();

	public GameUI gameUI;

	public DarkCtrl DarkCtrl = new DarkCtrl();

	public UserInterface UserInterface = new UserInterface();

	public MaterialCtrl MaterialCtrl = new MaterialCtrl();

	public MusicPlayerCtrl MusicPlayerCtrl = new MusicPlayerCtrl();

	public CameraEffectCtrl CameraEffectCtrl = new CameraEffectCtrl();

	/// <summary>
	/// The animals that chase the player, by name.
	/// </summary>
	public List<string> chasers = new List<string>();

	/// <summary>
	/// The world's lights, each named for its task.
	/// </summary>
	public GameObject[] lights;

	/// <summary>
	/// The guided story's process type now and when the game began, as the autosave records them.
	/// </summary>
	public int processType;

	public int fisrtBeginProcessType;

	/// <summary>
	/// The kind of scene the health bars drain by; the play scene of a map is 0.
	/// </summary>
	public int sceneNum;

	public GameObject person;

	/// <summary>
	/// The sqlite file of the map's save, as a connection string.
	/// </summary>
	public string sqlitePath;

	public bool isStuck;

	public bool fast;

	public bool fastNight;

	public bool showNickName;

	public bool nightDealNum;

	/// <summary>
	/// The player's state after a meal, until the meal ends.
	/// </summary>
	public bool ifEat;

	public bool badStatus;

	public bool ifPoison;

	public bool ifPeopleSlowSpeed;

	public bool ifAngry;

	public bool ifObjLoseFood;

	public int exp;

	public float nowEx;

	public float needEx = 100;

	private bool isDead;

	public static GameManager instance
	{
		get { return Instance; }
	}

	private void Awake()
	{
		Instance = this;
		sqlitePath = "URI=file:" + JsonManager.instance.myJsonString;
	}

	/// <summary>
	/// The player's state is checked each frame; at no life left the game is over.
	/// </summary>
	private void Update()
	{
		HealthManager.instance.CheckPeopleStatus();
		if (!isDead && HealthManager.instance.IfDie())
		{
			isDead = true;
			ExitManager.instance.OpenGameOver();
		}
	}

	/// <summary>
	/// Saves the hidden quests' stages.
	/// </summary>
	public void SavingData()
	{
		HideTaskManager.instance.SaveHideTasks();
	}

	/// <summary>
	/// Saves the player's day, place and bars.
	/// </summary>
	public void SavingPlayerPos(int type)
	{
		PlaceManager.instance.SaveMyPersonalData();
	}

	/// <summary>
	/// An animal starts to chase the player; the battle's music plays.
	/// </summary>
	public void StartPlayerBeChase(string tag)
	{
		chasers.Add(tag);
		MusicPlayerCtrl.isBattle = true;
	}

	/// <summary>
	/// The seconds the game has been played, by its days and its clock.
	/// </summary>
	public float GetTime()
	{
		GameTimeManager time = GameTimeManager.instance;
		return (time.day - 1 + time.clock / 24f) * time.dayLength;
	}

	public void AddExp(int num)
	{
		exp += num;
	}

	/// <summary>
	/// Each level asks for as much again as the experience gathered.
	/// </summary>
	public void RecountNeedEx()
	{
		needEx = 100 + exp;
	}
}
