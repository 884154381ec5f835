/*
 * Holds game-wide state: static settings, flags and shared objects, plus one instance carrying the
 * stage, the player's object, the caught list and per-home records. PlayerPrefs is the store.
 * Marks builds numbered keys before the class is first used. GetFromPlayer and SaveToPlayer read
 * and write string values, getFromPlayerToGame reads ints, and SaveGameData writes the caught list
 * under one key.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameData
{
	 static GameData()
	{
	}

	 public static int gameLevel;

	 public static bool toGamePlay;

	 public static Language lang;

	 public static bool testModel;

	 public static bool debug;

	 public static string loadTip;

	 public static GameObject homeMusic;

	 public static bool homeTalkTip;

	 public static bool needUpdate;

	 public static bool hasCheckUpdate;

	 public static bool inGooglePlay;

	 public static bool extraAdsInit;

	 public static string targetUrl;

	 public static string hykbNewVersionText;

	 public static int soundOn;

	 public static bool hykbVerify;

	 public static string hykbActiveUrl;

	 public static string hykbActiveTitle;

	 public static string hykbActiveInfo;

	 public static AccountInfo accountInfo;

	 public static Dictionary<int, MyRankingInfo> rankingInfo;

	 public static MyBackupInfo myBackupInfo;

	 public static List<MaroonedAdsType> myAdsPlay;

	 public static bool nightToDayNeedAds;

	 public static bool ifAndroid50;

	 public static string adTypeTest;

	 public static string lastAddGoldCode;

	 public static int gongAttackExtra;

	 public static bool playingAds;

	 public static int deepNightOpen;

	 public static int checkDataBaseHere;

	 public static BaseCnAndroidPay cnAndroidPay;

	 public static bool cnAndroidInitSdkSuccess;

	 public static string dbSign;

	 public static bool fcmAuth;

	 public static int todaySuperDay;

	 /// <summary>
	 /// The one instance, holding the play scene's minimap and the player's object.
	 /// </summary>
	 public static GameData instance = new GameData();

	 public MapManager mapManager;

	 /// <summary>
	 /// The marks of the animals' deaths and of the bugs caught, each kept as "yes" in PlayerPrefs.
	 /// </summary>
	 public static string[] deathOrder = Marks("deathOrder", 40);

	 /// <summary>
	 /// Marks gives catchBug0 to catchBug9 here and deathOrder0 to deathOrder39 above.
	 /// </summary>
	 public static string[] catchBug = Marks("catchBug", 10);

	 /// <summary>
	 /// The stage played and the speed it gives the animals.
	 /// </summary>
	 public int StageId;

	 public int SpeedMask;

	 /// <summary>
	 /// What the player caught, as "animal_catch".
	 /// </summary>
	 public List<string> packetPicks = new List<string>();

	 /// <summary>
	 /// Appends 0 to count-1 to the name; a count of 0 yields an empty array.
	 /// </summary>
	 private static string[] Marks(string name, int count)
	 {
		 string[] marks = new string[count];
		 for (int i = 0; i < count; i++)
		 {
			 marks[i] = name + i;
		 }
		 return marks;
	 }

	 public static bool GetFromPlayer(string key)
	 {
		 // A missing key reads as the empty string, so only a stored "yes" returns true.
		 return PlayerPrefs.GetString(key) == "yes";
	 }

	 public static void SaveToPlayer(string key, string value)
	 {
		 PlayerPrefs.SetString(key, value);
	 }

	 public static int getFromPlayerToGame(string key)
	 {
		 // A missing key reads as 0.
		 return PlayerPrefs.GetInt(key);
	 }

	 public string GetGameSkin()
	 {
		 return "default";
	 }

	 /// <summary>
	 /// The area a place is in: the place's cell.
	 /// </summary>
	 public int GetAreaID(Vector3 pos)
	 {
		 // Example: cells 3 and 7 give 3007; ids stay distinct only while the z cell lies in 0 to
		 // 999.
		 return PlaceManager.Cell(pos.x) * 1000 + PlaceManager.Cell(pos.z);
	 }

	 public void AddPacketPicksData(string pick)
	 {
		 packetPicks.Add(pick);
	 }

	 public void SaveGameData()
	 {
		 // Picks {"frog_1","bird_2"} store as "frog_1,bird_2" and an empty list as ""; a pick
		 // containing a comma can't be split back apart.
		 PlayerPrefs.SetString("packetPicks", string.Join(",", packetPicks));
	 }

	 public GameObject playerObj;

	 public static Transform homeDirection;

	 public static Transform playerDirection;

	 public static string hidingHome;

	 public static string playerHome;

	 public static int animalInBtnFloorNum;

	 public static int currentChapter;

	 private Dictionary<string, HomeInfo> homeInfos = new Dictionary<string, HomeInfo>();

	 public HomeInfo getHomeInfo(string home)
	{
		// Creates the record on first request, so each home string maps to one HomeInfo for this
		// instance; a null home throws from ContainsKey.
		if (!homeInfos.ContainsKey(home))
		{
			homeInfos[home] = new HomeInfo();
		}
		return homeInfos[home];
	}
}
