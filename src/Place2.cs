/*
 * Holds one place's settings behind the BasePlace overrides, and each override returns 0, null or
 * a default struct without reading any state. The private fields hold this place's own data and
 * are built by field initializers when an instance is constructed: a standing position, task
 * tables keyed by Wuping, a find list and bird waypoint paths keyed by float. Nothing here changes
 * a field after construction. No method takes arguments, so the calls can be made in any order and
 * repeated calls give the same answer.
 */
using System.Collections.Generic;
using UnityEngine;

public class Place2 : BasePlace
{
	/// <summary>
	/// The result is a fixed 0 that depends on no field, so it is the same on every call.
	/// </summary>
	public override int GetYujiDay()
	{
		return 0;
	}

	/// <summary>
	/// Returns null rather than an empty array. A caller that reads Length or indexes the result
	/// gets a NullReferenceException, so it has to test for null first, and the same holds for the
	/// two float-array methods that follow.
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

	/// <summary>
	/// A null string, so calling a method on the result or passing it where a non-null name is
	/// required needs a null check first.
	/// </summary>
	public override string GetSceneSound()
	{
		return null;
	}

	/// <summary>
	/// default(Color) has all four channels at zero, so alpha is 0 as well as red, green and blue.
	/// </summary>
	public override Color GetCameraColor()
	{
		return default(Color);
	}

	/// <summary>
	/// A foreach over a null List throws, so a caller has to treat null as "no entries" itself.
	/// </summary>
	public override List<int> ListObjCanBuild()
	{
		return null;
	}

	/// <summary>
	/// Calling TryGetValue or ContainsKey on a null dictionary throws. This applies to every
	/// dictionary-returning override in this class, so callers must check each of them for null.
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
	/// Returns null and does not return the couldFindWhereWuping field below, so a caller receives
	/// nothing from that list through this call.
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
	/// default(Vector3) is the origin (0, 0, 0). The peoplePos field holds (-13.65, 5, 6.97) and is
	/// not what this call returns.
	/// </summary>
	public override Vector3 GetPeoplePos()
	{
		return default(Vector3);
	}

	/// <summary>
	/// Returns null, not the birdPoints field, so a caller has no waypoint paths to pick a key
	/// from.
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
	/// The outer dictionary is null, so a caller cannot reach any inner Wuping-to-float table and
	/// has to stop at the null check.
	/// </summary>
	public override Dictionary<Wuping, Dictionary<Wuping, float>> ListPlantsSeedCome()
	{
		return null;
	}

	/// <summary>
	/// Null, so a lookup by int key on the result throws instead of simply missing.
	/// </summary>
	public override Dictionary<int, Wuping> ListCanFishingThings()
	{
		return null;
	}

	/// <summary>
	/// Its y of 5 equals the y of every waypoint in birdPoints, so this position and all the bird
	/// paths lie in the same horizontal plane.
	/// </summary>
	private Vector3 peoplePos = new Vector3(-13.65f, 5f, 6.97f);

	/// <summary>
	/// Has no initializer, so it stays null, while the dictionary fields around it start out empty
	/// and are not null.
	/// </summary>
	private List<Wuping> baoxiangList;

	/// <summary>
	/// Starts as an empty dictionary, so a TryGetValue on it returns false and does not throw. The
	/// build and other-task tables below follow the same rule.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanGet = new Dictionary<Wuping, string[]>();

	private Dictionary<BuildThing, string[]> taskCanBuild = new Dictionary<BuildThing, string[]>();

	private Dictionary<TaskType, string[]> otherTasks = new Dictionary<TaskType, string[]>();

	/// <summary>
	/// Holds one entry, keyed by Wuping.YouMing, with four strings. The initializer calls Add, so a
	/// second entry with the same key would throw ArgumentException each time a Place2 is
	/// constructed.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanCook = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.YouMing,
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
	/// These eating and catching tables start empty. A lookup on any of them misses for every
	/// Wuping until entries are added.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanEat = new Dictionary<Wuping, string[]>();

	private Dictionary<Wuping, string[]> taskCanToolStoneCatch = new Dictionary<Wuping, string[]>();

	private Dictionary<Wuping, string[]> taskCanToolZhuchaCatch = new Dictionary<Wuping, string[]>();

	private Dictionary<Wuping, string[]> taskCanToolBaozhuCatch = new Dictionary<Wuping, string[]>();

	private Dictionary<Wuping, string[]> taskCanToolGongCatch = new Dictionary<Wuping, string[]>();

	private Dictionary<Wuping, string[]> taskCanTrapCatch = new Dictionary<Wuping, string[]>();

	/// <summary>
	/// A single Wuping.YouMing entry maps to six strings. The values are plain arrays, so any code
	/// holding a reference can overwrite elements in place, and the change is seen by every later
	/// reader of this instance.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanFight = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.YouMing,
			new string[]
			{
				"猛虎",
				"毒蛇",
				"野人",
				"鹰",
				"打手",
				"火猿"
			}
		}
	};

	/// <summary>
	/// Lists two Wuping values. A List allows duplicates, so adding YouMing again would store a
	/// second copy and raise no error.
	/// </summary>
	private List<Wuping> couldFindWhereWuping = new List<Wuping>
	{
		Wuping.YouMing,
		Wuping.Nongchang
	};

	/// <summary>
	/// Four float keys, 170, 90, 30 and -50, each map to an ordered array of waypoints. Each path
	/// starts near x -13.5, z 7 to 8, and runs toward lower x, reaching about -14.6 to -14.9. It
	/// then goes down to z about 2 to 2.8, across to x between -10.5 and -9.3, and back toward its
	/// start. For example, the 170 path starts at (-13.94, 5, 6.65) and ends at (-13.31, 5, 7.19).
	/// Keys use exact float equality, so a lookup has to pass exactly 90f and not a computed
	/// 89.9999f.
	/// </summary>
	private Dictionary<float, Vector3[]> birdPoints = new Dictionary<float, Vector3[]>
	{
		{
			170f,
			new Vector3[]
			{
				new Vector3(-13.94f, 5f, 6.65f),
				new Vector3(-14.22f, 5f, 6.42f),
				new Vector3(-14.34f, 5f, 6.08f),
				new Vector3(-14.42f, 5f, 5.69f),
				new Vector3(-14.41f, 5f, 5.34f),
				new Vector3(-14.56f, 5f, 4.92f),
				new Vector3(-14.76f, 5f, 4.54f),
				new Vector3(-14.72f, 5f, 4.17f),
				new Vector3(-14.6f, 5f, 3.82f),
				new Vector3(-14.38f, 5f, 3.51f),
				new Vector3(-14.16f, 5f, 3.19f),
				new Vector3(-13.81f, 5f, 2.97f),
				new Vector3(-13.48f, 5f, 2.77f),
				new Vector3(-13.06f, 5f, 2.95f),
				new Vector3(-12.51f, 5f, 3.09f),
				new Vector3(-11.9f, 5f, 3.26f),
				new Vector3(-11.39f, 5f, 3.4f),
				new Vector3(-11.16f, 5f, 3.64f),
				new Vector3(-10.86f, 5f, 3.95f),
				new Vector3(-10.63f, 5f, 4.21f),
				new Vector3(-10.48f, 5f, 4.54f),
				new Vector3(-10.58f, 5f, 4.91f),
				new Vector3(-10.88f, 5f, 5.26f),
				new Vector3(-11.21f, 5f, 5.49f),
				new Vector3(-11.57f, 5f, 5.66f),
				new Vector3(-11.97f, 5f, 5.84f),
				new Vector3(-12.34f, 5f, 6.11f),
				new Vector3(-12.55f, 5f, 6.44f),
				new Vector3(-12.74f, 5f, 6.7f),
				new Vector3(-12.98f, 5f, 6.98f),
				new Vector3(-13.31f, 5f, 7.19f)
			}
		},
		{
			90f,
			new Vector3[]
			{
				new Vector3(-13.42f, 5f, 7.67f),
				new Vector3(-13.64f, 5f, 7.42f),
				new Vector3(-13.85f, 5f, 7.14f),
				new Vector3(-14.05f, 5f, 6.89f),
				new Vector3(-14.22f, 5f, 6.6f),
				new Vector3(-14.26f, 5f, 6.24f),
				new Vector3(-14.36f, 5f, 5.9f),
				new Vector3(-14.42f, 5f, 5.53f),
				new Vector3(-14.49f, 5f, 5.15f),
				new Vector3(-14.51f, 5f, 4.78f),
				new Vector3(-14.5f, 5f, 4.32f),
				new Vector3(-14.61f, 5f, 3.93f),
				new Vector3(-14.53f, 5f, 3.62f),
				new Vector3(-14.37f, 5f, 3.25f),
				new Vector3(-14.34f, 5f, 2.87f),
				new Vector3(-14.17f, 5f, 2.59f),
				new Vector3(-13.9f, 5f, 2.31f),
				new Vector3(-13.46f, 5f, 2.08f),
				new Vector3(-13.07f, 5f, 2.27f),
				new Vector3(-12.69f, 5f, 2.36f),
				new Vector3(-12.33f, 5f, 2.47f),
				new Vector3(-11.92f, 5f, 2.49f),
				new Vector3(-11.48f, 5f, 2.68f),
				new Vector3(-11.2f, 5f, 2.94f),
				new Vector3(-10.93f, 5f, 3.23f),
				new Vector3(-10.65f, 5f, 3.54f),
				new Vector3(-10.37f, 5f, 3.87f),
				new Vector3(-10.25f, 5f, 4.22f),
				new Vector3(-10.34f, 5f, 4.53f),
				new Vector3(-10.35f, 5f, 4.92f),
				new Vector3(-10.43f, 5f, 5.29f),
				new Vector3(-10.5f, 5f, 5.64f),
				new Vector3(-10.69f, 5f, 5.95f),
				new Vector3(-10.89f, 5f, 6.3f),
				new Vector3(-11.16f, 5f, 6.59f),
				new Vector3(-11.4f, 5f, 6.90f),
				new Vector3(-11.69f, 5f, 7.21f),
				new Vector3(-11.9f, 5f, 7.53f),
				new Vector3(-12.15f, 5f, 7.79f),
				new Vector3(-12.42f, 5f, 8.11f),
				new Vector3(-12.74f, 5f, 8.34f),
				new Vector3(-13.01f, 5f, 8.59f),
				new Vector3(-13.25f, 5f, 8.84f)
			}
		},
		{
			30f,
			new Vector3[]
			{
				new Vector3(-13.69f, 5f, 8.07f),
				new Vector3(-13.86f, 5f, 7.78f),
				new Vector3(-13.99f, 5f, 7.61f),
				new Vector3(-14.15f, 5f, 7.31f),
				new Vector3(-14.27f, 5f, 6.95f),
				new Vector3(-14.39f, 5f, 6.59f),
				new Vector3(-14.49f, 5f, 6.25f),
				new Vector3(-14.51f, 5f, 5.86f),
				new Vector3(-14.7f, 5f, 5.47f),
				new Vector3(-14.73f, 5f, 5.13f),
				new Vector3(-14.73f, 5f, 4.8f),
				new Vector3(-14.59f, 5f, 4.46f),
				new Vector3(-14.55f, 5f, 4.06f),
				new Vector3(-14.4f, 5f, 3.72f),
				new Vector3(-14.15f, 5f, 3.45f),
				new Vector3(-13.85f, 5f, 3.21f),
				new Vector3(-13.56f, 5f, 3.06f),
				new Vector3(-13.18f, 5f, 3f),
				new Vector3(-12.77f, 5f, 2.91f),
				new Vector3(-12.42f, 5f, 2.84f),
				new Vector3(-12.09f, 5f, 2.70f),
				new Vector3(-11.58f, 5f, 2.61f),
				new Vector3(-11.22f, 5f, 2.76f),
				new Vector3(-10.89f, 5f, 2.98f),
				new Vector3(-10.69f, 5f, 3.31f),
				new Vector3(-10.30f, 5f, 3.48f),
				new Vector3(-10.13f, 5f, 3.85f),
				new Vector3(-10.11f, 5f, 4.22f),
				new Vector3(-10.02f, 5f, 4.61f),
				new Vector3(-10.03f, 5f, 5.01f),
				new Vector3(-10.08f, 5f, 5.42f),
				new Vector3(-10.12f, 5f, 5.78f),
				new Vector3(-10.19f, 5f, 6.17f),
				new Vector3(-10.38f, 5f, 6.47f),
				new Vector3(-10.57f, 5f, 6.84f),
				new Vector3(-10.65f, 5f, 7.2f),
				new Vector3(-10.78f, 5f, 7.54f),
				new Vector3(-11.07f, 5f, 7.88f),
				new Vector3(-11.24f, 5f, 8.21f),
				new Vector3(-11.54f, 5f, 8.53f),
				new Vector3(-11.87f, 5f, 8.87f),
				new Vector3(-12.19f, 5f, 9.03f),
				new Vector3(-12.52f, 5f, 9.19f),
				new Vector3(-12.87f, 5f, 9.37f),
				new Vector3(-13.24f, 5f, 9.54f)
			}
		},
		{
			-50f,
			new Vector3[]
			{
				new Vector3(-13.69f, 5f, 8.01f),
				new Vector3(-13.87f, 5f, 7.68f),
				new Vector3(-14.06f, 5f, 7.32f),
				new Vector3(-14.2f, 5f, 7.04f),
				new Vector3(-14.37f, 5f, 6.71f),
				new Vector3(-14.45f, 5f, 6.35f),
				new Vector3(-14.66f, 5f, 6.01f),
				new Vector3(-14.67f, 5f, 5.64f),
				new Vector3(-14.83f, 5f, 5.3f),
				new Vector3(-14.88f, 5f, 4.89f),
				new Vector3(-14.9f, 5f, 4.52f),
				new Vector3(-14.89f, 5f, 4.16f),
				new Vector3(-14.85f, 5f, 3.78f),
				new Vector3(-14.63f, 5f, 3.51f),
				new Vector3(-14.31f, 5f, 3.32f),
				new Vector3(-13.93f, 5f, 3.23f),
				new Vector3(-13.63f, 5f, 2.98f),
				new Vector3(-13.34f, 5f, 2.81f),
				new Vector3(-12.93f, 5f, 2.54f),
				new Vector3(-12.56f, 5f, 2.37f),
				new Vector3(-12.17f, 5f, 2.21f),
				new Vector3(-11.81f, 5f, 2.09f),
				new Vector3(-11.41f, 5f, 2.06f),
				new Vector3(-11.04f, 5f, 2.11f),
				new Vector3(-10.6f, 5f, 2.34f),
				new Vector3(-10.29f, 5f, 2.64f),
				new Vector3(-9.9f, 5f, 2.89f),
				new Vector3(-9.65f, 5f, 3.25f),
				new Vector3(-9.36f, 5f, 3.81f),
				new Vector3(-9.37f, 5f, 4.27f),
				new Vector3(-9.31f, 5f, 4.59f),
				new Vector3(-9.55f, 5f, 5.02f),
				new Vector3(-9.69f, 5f, 5.37f),
				new Vector3(-9.85f, 5f, 5.76f),
				new Vector3(-9.92f, 5f, 6.13f),
				new Vector3(-9.97f, 5f, 6.53f),
				new Vector3(-10.15f, 5f, 6.92f),
				new Vector3(-10.28f, 5f, 7.26f),
				new Vector3(-10.55f, 5f, 7.64f),
				new Vector3(-10.78f, 5f, 7.99f),
				new Vector3(-11.06f, 5f, 8.33f),
				new Vector3(-11.38f, 5f, 8.75f),
				new Vector3(-11.72f, 5f, 9.02f),
				new Vector3(-11.94f, 5f, 9.35f),
				new Vector3(-12.18f, 5f, 9.68f),
				new Vector3(-12.49f, 5f, 10.02f),
				new Vector3(-12.83f, 5f, 10.35f),
				new Vector3(-13.25f, 5f, 10.66f)
			}
		}
	};
}
