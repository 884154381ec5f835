using System.Collections.Generic;

/// <summary>
/// The maps' settings and what the home menu shares between its boards.
/// </summary>
public class StaticData
{
	/// <summary>
	/// How many things a caught animal drops, and the name of the catch.
	/// </summary>
	public static int catchDropCount = 1;

	public static string catchName1 = "catch";

	public static TotalLevelConfig[] totalLevels = new TotalLevelConfig[]
	{
		new TotalLevelConfig(1, "A small island to learn to live on.", 1),
		new TotalLevelConfig(2, "A forest island with a river.", 14),
		new TotalLevelConfig(3, "A sea island with crabs and lobsters.", 28),
		new TotalLevelConfig(4, "A swamp island, home of snakes.", 42),
		new TotalLevelConfig(5, "A farm island where seeds grow.", 56),
		new TotalLevelConfig(6, "A snow island in the cold north.", 70),
		new TotalLevelConfig(7, "A mountain island of old ruins.", 84)
	};

	/// <summary>
	/// The maps finished perfectly, by the group of the player's account.
	/// </summary>
	public static Dictionary<string, List<int>> PerfectLevels = new Dictionary<string, List<int>> { { "group0", new List<int>() } };

	public static int currentLevel;

	public static bool tryBoard;

	public static int scoreInLevel;

	public static string LangVersion
	{
		get { return LangManager.instance.GetCurrentLang() == Language.English ? "EN" : "CN"; }
	}

	public static int diamond;

	public static int flagRechargeGold;

	public static int firstPayPrize;

	public static int diaBaseOnAllWinDiff;

	public static bool isBuyedGold;
}
