/*
 * Holds a second place's settings behind the BasePlace overrides, and each override returns 0,
 * null or a default struct with no state read. The private fields carry this place's data, built
 * by field initializers when an instance is constructed: a standing position, task tables keyed by
 * Wuping, a find list and three bird waypoint paths keyed by float. No field is changed after
 * construction, and no method takes arguments, so calls can be made in any order.
 */
using System.Collections.Generic;
using UnityEngine;

public class Place3 : BasePlace
{
	/// <summary>
	/// A fixed 0, taken from no field, on every call.
	/// </summary>
	public override int GetYujiDay()
	{
		return 0;
	}

	/// <summary>
	/// Returns null, not an empty array. Reading Length or an element of this result, or of the two
	/// float-array results that follow, throws NullReferenceException unless the caller checks for
	/// null first.
	/// </summary>
	public override float[] GetDayTimeValue()
	{
		return null;
	}

	public override float[] GetHeathCutValue()
	{
		return null;
	}

	public override float[] GetRainPropity()
	{
		return null;
	}

	public override string GetSceneSound()
	{
		return null;
	}

	/// <summary>
	/// default(Color) is zero in every channel, so the result is fully transparent black.
	/// </summary>
	public override Color GetCameraColor()
	{
		return default(Color);
	}

	/// <summary>
	/// A null list, so a caller's foreach throws unless it checks for null first.
	/// </summary>
	public override List<int> ListObjCanBuild()
	{
		return null;
	}

	/// <summary>
	/// Every dictionary-returning override here gives null, so calling TryGetValue on any of their
	/// results throws instead of missing.
	/// </summary>
	public override Dictionary<BuildThing, string[]> ListTrapZone()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListAnimalZone()
	{
		return null;
	}

	public override Dictionary<BuildThing, Wuping[]> ListTrap2Wuping()
	{
		return null;
	}

	public override Dictionary<Wuping, float> ListTrapWupingCatchProbability()
	{
		return null;
	}

	/// <summary>
	/// Returns null and does not return couldFindWhereWuping, so its two entries are not visible
	/// through this call.
	/// </summary>
	public override List<Wuping> ListCouldFindWupings()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanGet()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanCook()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanEat()
	{
		return null;
	}

	public override Dictionary<BuildThing, string[]> ListTaskCanBuild()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolStoneCatch()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolZhuchaCatch()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolBaozhuCatch()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolGongCatch()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolTrapCatch()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanFight()
	{
		return null;
	}

	public override Dictionary<TaskType, string[]> ListOtherTasks()
	{
		return null;
	}

	public override List<Wuping> ListBaoxiangWupings()
	{
		return null;
	}

	/// <summary>
	/// default(Vector3) is (0, 0, 0). The peoplePos field holds (145.7, 1.45, -15.7), and that
	/// value is not returned here.
	/// </summary>
	public override Vector3 GetPeoplePos()
	{
		return default(Vector3);
	}

	/// <summary>
	/// Returns null, so a caller gets none of the three paths stored in birdPoints.
	/// </summary>
	public override Dictionary<float, Vector3[]> ListBirdPoints()
	{
		return null;
	}

	public override string[] ListNewObjDatas()
	{
		return null;
	}

	/// <summary>
	/// With a null outer dictionary, no inner table can be reached. The caller must stop at the
	/// null check.
	/// </summary>
	public override Dictionary<Wuping, Dictionary<Wuping, float>> ListPlantsSeedCome()
	{
		return null;
	}

	public override Dictionary<int, Wuping> ListCanFishingThings()
	{
		return null;
	}

	/// <summary>
	/// Its y is 1.45. Every waypoint in birdPoints lies higher, between about y 3.2 and 8.7.
	/// </summary>
	private Vector3 peoplePos = new Vector3(145.7f, 1.45f, -15.7f);

	/// <summary>
	/// Has no initializer and stays null, unlike the dictionary fields, which start empty.
	/// </summary>
	private List<Wuping> baoxiangList;

	/// <summary>
	/// An empty table, so a TryGetValue returns false without throwing. The build and other-task
	/// tables below behave the same way.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanGet = new Dictionary<Wuping, string[]>();

	private Dictionary<BuildThing, string[]> taskCanBuild = new Dictionary<BuildThing, string[]>();

	private Dictionary<TaskType, string[]> otherTasks = new Dictionary<TaskType, string[]>();

	/// <summary>
	/// Maps Wuping.HaiAn to the same four strings Place2 gives Wuping.YouMing. The initializer uses
	/// Add, so a repeated key would throw ArgumentException during construction.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanCook = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.HaiAn,
			new string[]
			{
				"炖",
				"煎",
				"煮",
				"营火"
			}
		}
	};

	/// <summary>
	/// These eating and catching tables start empty, so every lookup misses.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanEat = new Dictionary<Wuping, string[]>();

	private Dictionary<Wuping, string[]> taskCanToolStoneCatch = new Dictionary<Wuping, string[]>();

	private Dictionary<Wuping, string[]> taskCanToolZhuchaCatch = new Dictionary<Wuping, string[]>();

	private Dictionary<Wuping, string[]> taskCanToolBaozhuCatch = new Dictionary<Wuping, string[]>();

	private Dictionary<Wuping, string[]> taskCanToolGongCatch = new Dictionary<Wuping, string[]>();

	private Dictionary<Wuping, string[]> taskCanTrapCatch = new Dictionary<Wuping, string[]>();

	/// <summary>
	/// Wuping.HaiAn maps to a single string, against six for Place2. The array can be changed in
	/// place by any holder of a reference.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanFight = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.HaiAn,
			new string[]
			{
				"打手"
			}
		}
	};

	/// <summary>
	/// Holds DongTing and HaiAn. A List accepts duplicates, so adding one of them again stores a
	/// second copy.
	/// </summary>
	private List<Wuping> couldFindWhereWuping = new List<Wuping>
	{
		Wuping.DongTing,
		Wuping.HaiAn
	};

	/// <summary>
	/// Three keys, 55, -20 and -122, each map to an ordered waypoint array. Unlike Place2, y varies
	/// along each path. The 55 path rises from y 4.04 to a peak of 7.4 at (148.84, 7.4, -17.07) and
	/// drops back to 4.49. The 55 and -20 paths both start and end near (145.3, 4, -20.5). The -122
	/// path ends farther out, at (144.31, 5.13, -25.81). A lookup must use the exact key value,
	/// because float keys are compared for equality.
	/// </summary>
	private Dictionary<float, Vector3[]> birdPoints = new Dictionary<float, Vector3[]>
	{
		{
			55f,
			new Vector3[]
			{
				new Vector3(145.42f, 4.04f, -20.4f),
				new Vector3(145.72f, 3.8f, -20.14f),
				new Vector3(145.77f, 3.97f, -19.69f),
				new Vector3(145.76f, 4.06f, -19.26f),
				new Vector3(145.72f, 4.14f, -18.84f),
				new Vector3(145.78f, 4.23f, -18.39f),
				new Vector3(145.82f, 4.23f, -17.95f),
				new Vector3(145.82f, 4.17f, -17.47f),
				new Vector3(146.04f, 4.3f, -17.09f),
				new Vector3(146.2f, 4.42f, -16.65f),
				new Vector3(146.51f, 4.62f, -16.36f),
				new Vector3(146.72f, 4.99f, -16.06f),
				new Vector3(147.06f, 5.46f, -15.92f),
				new Vector3(147.62f, 5.91f, -15.92f),
				new Vector3(148.16f, 6.36f, -16.19f),
				new Vector3(148.8f, 6.87f, -16.56f),
				new Vector3(149f, 7.31f, -16.74f),
				new Vector3(148.84f, 7.4f, -17.07f),
				new Vector3(148.88f, 7.26f, -17.43f),
				new Vector3(148.9f, 7.02f, -17.89f),
				new Vector3(148.85f, 6.69f, -18.32f),
				new Vector3(148.56f, 6.24f, -18.55f),
				new Vector3(148.07f, 5.74f, -18.76f),
				new Vector3(147.57f, 5.52f, -19f),
				new Vector3(147.13f, 5.26f, -19.21f),
				new Vector3(146.61f, 4.98f, -19.45f),
				new Vector3(146.2f, 4.71f, -19.82f),
				new Vector3(145.88f, 4.69f, -20.21f),
				new Vector3(145.2f, 4.49f, -20.67f)
			}
		},
		{
			-20f,
			new Vector3[]
			{
				new Vector3(145.25f, 4.03f, -20.6f),
				new Vector3(145.34f, 3.95f, -20.21f),
				new Vector3(145.46f, 3.85f, -19.82f),
				new Vector3(145.61f, 3.76f, -19.32f),
				new Vector3(145.72f, 3.72f, -18.9f),
				new Vector3(145.63f, 3.82f, -18.44f),
				new Vector3(145.86f, 3.85f, -18.05f),
				new Vector3(146.08f, 3.88f, -17.66f),
				new Vector3(146.42f, 3.96f, -17.26f),
				new Vector3(146.66f, 4.13f, -16.83f),
				new Vector3(147.01f, 4.44f, -16.5f),
				new Vector3(147.43f, 4.74f, -16.21f),
				new Vector3(147.81f, 5.1f, -16f),
				new Vector3(148.25f, 5.53f, -15.96f),
				new Vector3(148.7f, 6f, -16.1f),
				new Vector3(149.09f, 6.44f, -16.3f),
				new Vector3(149.42f, 6.84f, -16.58f),
				new Vector3(149.56f, 7.17f, -16.95f),
				new Vector3(149.53f, 7.52f, -17.38f),
				new Vector3(149.37f, 7.53f, -17.75f),
				new Vector3(149.07f, 7.27f, -18.06f),
				new Vector3(148.84f, 6.87f, -18.24f),
				new Vector3(148.43f, 6.37f, -18.48f),
				new Vector3(148.05f, 5.88f, -18.68f),
				new Vector3(147.65f, 5.51f, -18.92f),
				new Vector3(147.23f, 5.19f, -19.15f),
				new Vector3(146.77f, 4.9f, -19.38f),
				new Vector3(146.37f, 4.58f, -19.71f),
				new Vector3(146.05f, 4.39f, -20.06f),
				new Vector3(145.71f, 4.16f, -20.44f)
			}
		},
		{
			-122f,
			new Vector3[]
			{
				new Vector3(145.05f, 4.14f, -20.24f),
				new Vector3(145.67f, 3.95f, -19.92f),
				new Vector3(145.95f, 3.73f, -19.36f),
				new Vector3(146.34f, 3.44f, -18.84f),
				new Vector3(146.54f, 3.31f, -18.29f),
				new Vector3(146.84f, 3.23f, -17.72f),
				new Vector3(146.95f, 3.45f, -17.29f),
				new Vector3(147.46f, 3.8f, -16.87f),
				new Vector3(147.9f, 4.24f, -16.69f),
				new Vector3(148.44f, 4.84f, -16.54f),
				new Vector3(148.82f, 5.43f, -16.32f),
				new Vector3(149.38f, 6.1f, -16.39f),
				new Vector3(149.77f, 6.77f, -16.66f),
				new Vector3(150.08f, 7.51f, -16.98f),
				new Vector3(150.13f, 8.23f, -17.51f),
				new Vector3(149.98f, 8.68f, -18.07f),
				new Vector3(149.7f, 8.45f, -18.46f),
				new Vector3(149.45f, 7.95f, -18.66f),
				new Vector3(149.05f, 7.29f, -18.96f),
				new Vector3(148.64f, 6.7f, -19.19f),
				new Vector3(148.16f, 6.09f, -19.44f),
				new Vector3(147.58f, 5.59f, -19.76f),
				new Vector3(147.08f, 5.19f, -20.18f),
				new Vector3(146.7f, 4.95f, -20.69f),
				new Vector3(146.37f, 4.54f, -21.17f),
				new Vector3(146.01f, 4.27f, -21.58f),
				new Vector3(145.62f, 3.78f, -22.03f),
				new Vector3(145.68f, 3.47f, -22.52f),
				new Vector3(145.58f, 3.33f, -22.91f),
				new Vector3(145.37f, 3.27f, -23.39f),
				new Vector3(145.18f, 3.46f, -23.89f),
				new Vector3(145.18f, 3.79f, -24.34f),
				new Vector3(145.02f, 3.93f, -24.77f),
				new Vector3(144.8f, 4.28f, -25.17f),
				new Vector3(144.49f, 4.73f, -25.48f),
				new Vector3(144.31f, 5.13f, -25.81f)
			}
		}
	};
}
