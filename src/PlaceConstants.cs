/*
 * Holds static tables keyed by float ids, shared by every place for the life of the process. The
 * lists and couldFindWuping are filled by their initializers. flushMap, mapTag,
 * trainCouldFindWuping and prefabMap start empty, and PlaceUtil.LoadPlaceData clears flushMap,
 * mapTag and prefabMap each time a place loads.
 */
using System.Collections.Generic;

public class PlaceConstants
{
	public static List<float> needSaveOldPos = new List<float>
	{
		5f,
		7f,
		8f,
		9f
	};

	public static List<float> birdBirth = new List<float>
	{
		7f
	};

	/// <summary>
	/// 17 and 2013 also appear in nituThings, so an id can belong to more than one list.
	/// </summary>
	public static List<float> alwaysShow = new List<float>
	{
		1001f,
		2013f,
		17f
	};

	public static List<float> plantsThings = new List<float>
	{
		52f,
		53f,
		54f,
		55f,
		56f,
		57f,
		58f,
		59f,
		60f,
		100f,
		101f,
		102f,
		103f,
		104f
	};

	public static List<float> nituThings = new List<float>
	{
		3f,
		2012f,
		2013f,
		15f,
		16f,
		17f,
		35f,
		252f,
		253f,
		254f,
		255f,
		256f
	};

	public static Dictionary<float, int[]> flushMap = new Dictionary<float, int[]>();

	public static Dictionary<float, MapThing> mapTag = new Dictionary<float, MapThing>();

	public static List<Wuping> trainCouldFindWuping = new List<Wuping>();

	/// <summary>
	/// zhuanshitou1 maps to one id, 6; zhuanshitou2 maps to two ids, 4 and 5.
	/// </summary>
	public static Dictionary<Wuping, float[]> couldFindWuping = new Dictionary<Wuping, float[]>
	{
		{
			Wuping.zhuanshitou1,
			new float[]
			{
				6f
			}
		},
		{
			Wuping.zhuanshitou2,
			new float[]
			{
				4f,
				5f
			}
		}
	};

	public static Dictionary<float, string> prefabMap = new Dictionary<float, string>();
}
