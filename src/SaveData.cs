using UnityEngine;

/// <summary>
/// The tools the player keeps from one game to the next: which tools they hold, each tool's level,
/// and the torch's fire, kept in PlayerPrefs.
/// </summary>
public class SaveData
{
	public static bool isFirstPlayGame
	{
		get { return PlayerPrefs.GetInt("isFirstPlayGame", 0) == 1; }
	}

	/// <summary>
	/// How many times a stage has been played.
	/// </summary>
	public static int stageUseTime
	{
		get { return PlayerPrefs.GetInt("stageUseTime", 0); }
	}

	public static bool hasStoneTool
	{
		get { return PlayerPrefs.GetInt("hasStoneTool", 0) == 1; }
	}

	public static int stoneToolNum
	{
		get { return PlayerPrefs.GetInt("stoneToolNum", 0); }
		set { PlayerPrefs.SetInt("stoneToolNum", value); }
	}

	public static bool hasZuziTool
	{
		get { return PlayerPrefs.GetInt("hasZuziTool", 0) == 1; }
	}

	public static int zuziToolNum
	{
		get { return PlayerPrefs.GetInt("zuziToolNum", 0); }
		set { PlayerPrefs.SetInt("zuziToolNum", value); }
	}

	public static bool hasGongTool
	{
		get { return PlayerPrefs.GetInt("hasGongTool", 0) == 1; }
	}

	public static int gongToolNum
	{
		get { return PlayerPrefs.GetInt("gongToolNum", 0); }
		set { PlayerPrefs.SetInt("gongToolNum", value); }
	}

	public static bool hasFishTool
	{
		get { return PlayerPrefs.GetInt("hasFishTool", 0) == 1; }
	}

	public static int fishToolNum
	{
		get { return PlayerPrefs.GetInt("fishToolNum", 0); }
		set { PlayerPrefs.SetInt("fishToolNum", value); }
	}

	/// <summary>
	/// 0 while the torch burns, 1 when it is out.
	/// </summary>
	public static int huobaToolNum
	{
		set { PlayerPrefs.SetInt("huobaToolNum", value); }
	}

	public static bool huobaFire
	{
		get { return PlayerPrefs.GetInt("huobaFire", 0) == 1; }
		set { PlayerPrefs.SetInt("huobaFire", value ? 1 : 0); }
	}

	public static bool bigHuoba
	{
		get { return PlayerPrefs.GetInt("bigHuoba", 0) == 1; }
		set { PlayerPrefs.SetInt("bigHuoba", value ? 1 : 0); }
	}

	/// <summary>
	/// How far the torch had burnt when it was saved, out of 450.
	/// </summary>
	public static float huodingTime
	{
		get { return PlayerPrefs.GetFloat("huodingTime", 0f); }
	}

	/// <summary>
	/// The big fire: a lit torch burns three times as large.
	/// </summary>
	public static bool hasFostagand
	{
		get { return PlayerPrefs.GetInt("hasFostagand", 0) == 1; }
	}

	/// <summary>
	/// The training stage being played, from 0; -1 before any.
	/// </summary>
	public static int placeId = -1;

	/// <summary>
	/// For each training stage, whether it has been finished, so the next can be challenged.
	/// </summary>
	public static bool[] canChallenge = new bool[10];

	/// <summary>
	/// The player's basic state in the training stages.
	/// </summary>
	public static PackageBasicData packageBasicData = new PackageBasicData();

	public static bool isChildMode;

	public static bool isMeatPin;

	public static bool acceptTask;

	public static bool isFoodTask;

	/// <summary>
	/// The food the player starts a training stage with.
	/// </summary>
	public static float backupDefaultFood = 1f;

	/// <summary>
	/// Where the camera stood when the stage was paused.
	/// </summary>
	public static float playerX;

	public static float playerY;

	public static float playerZ;

	/// <summary>
	/// Keeps the finished training stages for the next game.
	/// </summary>
	public static void UploadDefaultData()
	{
		for (int i = 0; i < canChallenge.Length; i++)
		{
			PlayerPrefs.SetInt("canChallenge" + i, canChallenge[i] ? 1 : 0);
		}
	}
}

/// <summary>
/// Values of type T kept in PlayerPrefs by key: positions as three floats.
/// </summary>
public class SaveData<T>
{
	public static int GetInt(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	public static void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
	}

	public static void SetVector3POS(string key, Vector3 pos)
	{
		PlayerPrefs.SetFloat(key + "_x", pos.x);
		PlayerPrefs.SetFloat(key + "_y", pos.y);
		PlayerPrefs.SetFloat(key + "_z", pos.z);
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	public static float GetFloat(string key)
	{
		return PlayerPrefs.GetFloat(key, 0f);
	}
}
