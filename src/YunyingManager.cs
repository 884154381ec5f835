/*
 * Tracks yunying experience, wood gathering and watering on one shared instance. Levels go into
 * the Player attribute lvS, indexed by the YUNYING_LIST constants. AddExp and ModifyBuilding are
 * coroutines that wait one frame before acting, so they change nothing unless they are run as
 * coroutines.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The yunying lines the player levels up by digging, gathering and watering, with the big
/// strawberry's flowering and fruiting dates.
/// </summary>
public class YunyingManager
{
	public static YunyingManager instance = new YunyingManager();

	/// <summary>
	/// Positions 0 to 5 match the YUNYING_LIST_ constants below, so both must keep the same order.
	/// </summary>
	public static readonly List<string> YUNYING_LIST_NAME = new List<string> { "yunying", "jinhua", "gongji", "genjie", "jiedu", "shen" };

	public const int YUNYING_LIST_YUNYING = 0;

	public const int YUNYING_LIST_JINHUA = 1;

	public const int YUNYING_LIST_GONGJI = 2;

	public const int YUNYING_LIST_GENJIE = 3;

	public const int YUNYING_LIST_JIEDU = 4;

	public const int YUNYING_LIST_SHEN = 5;

	public const int YUNYING_EQUIP_GUTOU = 777;

	public const int YUNYING_CAIJIDACAOMEI_ITEM = 776;

	public const float YUNYING_CAIJIDACAOMEI_TIME = 2f;

	public const int YUNYING_WATER_ITEM = (int)Wuping.BambooBoxWithWater;

	public const float YUNYING_LAJIAO_2WATER_TIME = 10f;

	public const int YUNYING_LANGTRAIN_LEVEL_0 = 3;

	public const int YUNYING_LAJIAO_TO_GROW_1 = 2;

	public const int EXP_PER_LEVEL = 10;

	public static bool ifOpen;

	public static string HUAKAI_DATE = "5-12";

	public static int JIEGUO_DATE_NUM;

	public static int JIEGUO_COUNT;

	public int exp;

	public bool isGettingWood;

	/// <summary>
	/// Read from GameTimeManager on every access, so it follows any change to dayLength.
	/// </summary>
	public static float DAY_TIME
	{
		get { return GameTimeManager.instance.dayLength; }
	}

	public static YunyingManager GetInstance()
	{
		return instance;
	}

	public IEnumerator AddExp(int add)
	{
		yield return null;
		exp += add;
		// Whole levels carry over: exp 8 plus 25 gives 33, which raises the yunying level three
		// times and leaves 3. A negative add can leave exp below zero without lowering the level.
		while (exp >= EXP_PER_LEVEL)
		{
			exp -= EXP_PER_LEVEL;
			Player.Instance.attribute.lvS[YUNYING_LIST_YUNYING]++;
		}
	}

	public void PlayWajueGrass()
	{
		AudioManager.instance.PlayMusicSound("wajueGrass");
	}

	public IEnumerator ModifyBuilding(string buildingId, int type)
	{
		yield return null;
		// A negative type changes nothing. Any other value is used directly as the lvS index.
		if (type >= 0)
		{
			Player.Instance.attribute.lvS[type]++;
		}
	}

	public void StartGetWood(bool playSound)
	{
		// The flag stays set until EndGetWood; a second StartGetWood just sets it again.
		isGettingWood = true;
		if (playSound)
		{
			PlayWajueGrass();
		}
	}

	public void EndGetWood()
	{
		isGettingWood = false;
	}

	public bool HandleWater(string buildingId)
	{
		// With no BambooBoxWithWater in the bag, false is returned and the bag is untouched.
		// Otherwise one is taken through HandlePackage, with buildingId passed along, and true is
		// returned.
		if (Player.Instance.BagInfo.GetItemCount(YUNYING_WATER_ITEM) <= 0)
		{
			return false;
		}
		HandlePackage.PackItemChange(YUNYING_WATER_ITEM, -1, buildingId);
		return true;
	}
}
