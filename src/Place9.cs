/*
 * Supplies the fixed per-place settings that BasePlace asks for: day-time thresholds, health
 * changes, rain chances, the scene sound, the camera colour, animal spawn points, the
 * trap-to-animal map, catch odds and one bird path. The buildable object ids and trap zones return
 * null, while the trap-to-animal map is still filled, so code that reads both must handle that
 * combination. ListCouldFindWupings caches its list in a field after the first call. Every other
 * method builds a new object each time.
 */
using System.Collections.Generic;
using UnityEngine;

public class Place9 : BasePlace
{
	private Vector3 peoplePos;

	private List<Wuping> baoxiangList;

	private Dictionary<Wuping, string[]> taskCanGet;

	private Dictionary<BuildThing, string[]> taskCanBuild;

	private Dictionary<TaskType, string[]> otherTasks;

	private Dictionary<Wuping, string[]> taskCanCook;

	private Dictionary<Wuping, string[]> taskCanEat;

	private Dictionary<Wuping, string[]> taskCanToolStoneCatch;

	private Dictionary<Wuping, string[]> taskCanToolZhuchaCatch;

	private Dictionary<Wuping, string[]> taskCanToolBaozhuCatch;

	private Dictionary<Wuping, string[]> taskCanToolGongCatch;

	private Dictionary<Wuping, string[]> taskCanTrapCatch;

	private Dictionary<Wuping, string[]> taskCanFight;

	/// <summary>
	/// Stays null until ListCouldFindWupings first runs, then holds the list that every later call
	/// returns.
	/// </summary>
	private List<Wuping> couldFindWhereWuping;

	private Dictionary<float, Vector3[]> birdPoints;

	/// <summary>
	/// The same eight ascending thresholds as Place8, from 2025 to 4917.
	/// </summary>
	public override float[] GetDayTimeValue()
	{
		return new float[]
		{
			2025f,
			2550f,
			2790f,
			3630f,
			4710f,
			4796f,
			4854f,
			4917f
		};
	}

	/// <summary>
	/// As in Place8, the second half repeats the first, so index i and index i + 4 give equal
	/// values.
	/// </summary>
	public override float[] GetHeathCutValue()
	{
		return new float[]
		{
			4.5f,
			2.3f,
			-2.82f,
			-5.97f,
			4.5f,
			2.3f,
			-2.82f,
			-5.97f
		};
	}

	/// <summary>
	/// Two values, 0.1 and 0.8, each higher than Place8's 0.05 and 0.3.
	/// </summary>
	public override float[] GetRainPropity()
	{
		return new float[]
		{
			0.1f,
			0.8f
		};
	}

	public override string GetSceneSound()
	{
		return "9floor";
	}

	/// <summary>
	/// The components are 16/255, 2/255 and 14/255, a very dark purple; alpha defaults to 1.
	/// </summary>
	public override Color GetCameraColor()
	{
		return new Color(0.0627451f, 0.007843138f, 0.05490196f);
	}

	/// <summary>
	/// Returns null, so nothing is listed as buildable and callers must check for null.
	/// </summary>
	public override List<int> ListObjCanBuild()
	{
		return null;
	}

	public override Dictionary<BuildThing, string[]> ListTrapZone()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListAnimalZone()
	{
		return new Dictionary<Wuping, string[]>
		{
			{
				Wuping.baozhu,
				new string[]
				{
					"2.8@-1",
					"-1.5@-5.78",
					"1.55@5.27",
					"-6.34@3.53"
				}
			},
			{
				Wuping.huaji,
				new string[]
				{
					"2.8@-1",
					"-1@-4.8",
					"1.55@5.27",
					"-6.34@3.53"
				}
			},
			{
				Wuping.fenghou1,
				new string[]
				{
					"2.8@-1",
					"-1.5@-5.78",
					"1.55@5.27",
					"-6.34@3.53"
				}
			},
			{
				Wuping.fenghou2,
				new string[]
				{
					"2.8@-1",
					"-1.5@-5.78",
					"1.55@5.27",
					"-6.34@3.53"
				}
			},
			{
				Wuping.fenghou3,
				new string[]
				{
					"2.8@-1",
					"-1.5@-5.78",
					"1.55@5.27",
					"-6.34@3.53"
				}
			}
		};
	}

	/// <summary>
	/// A collection initializer calls Add for each entry, so a duplicate key throws here too. st1
	/// and zc1 catch baozhu and huaji; the other four catch baozhu and the three fenghou kinds.
	/// </summary>
	public override Dictionary<BuildThing, Wuping[]> ListTrap2Wuping()
	{
		return new Dictionary<BuildThing, Wuping[]>
		{
			{
				BuildThing.st1,
				new Wuping[]
				{
					Wuping.baozhu,
					Wuping.huaji
				}
			},
			{
				BuildThing.st2,
				new Wuping[]
				{
					Wuping.baozhu,
					Wuping.fenghou1,
					Wuping.fenghou2,
					Wuping.fenghou3
				}
			},
			{
				BuildThing.st3,
				new Wuping[]
				{
					Wuping.baozhu,
					Wuping.fenghou1,
					Wuping.fenghou2,
					Wuping.fenghou3
				}
			},
			{
				BuildThing.zc1,
				new Wuping[]
				{
					Wuping.baozhu,
					Wuping.huaji
				}
			},
			{
				BuildThing.zc2,
				new Wuping[]
				{
					Wuping.baozhu,
					Wuping.fenghou1,
					Wuping.fenghou2,
					Wuping.fenghou3
				}
			},
			{
				BuildThing.zc3,
				new Wuping[]
				{
					Wuping.baozhu,
					Wuping.fenghou1,
					Wuping.fenghou2,
					Wuping.fenghou3
				}
			}
		};
	}

	/// <summary>
	/// A flat 0.3 for every animal that the traps can hold.
	/// </summary>
	public override Dictionary<Wuping, float> ListTrapWupingCatchProbability()
	{
		Dictionary<Wuping, float> dictionary = new Dictionary<Wuping, float>();
		dictionary.Add(Wuping.baozhu, 0.3f);
		dictionary.Add(Wuping.huaji, 0.3f);
		dictionary.Add(Wuping.fenghou1, 0.3f);
		dictionary.Add(Wuping.fenghou2, 0.3f);
		dictionary.Add(Wuping.fenghou3, 0.3f);
		return dictionary;
	}

	public override List<Wuping> ListCouldFindWupings()
	{
		// The list is built once and reused, so a caller's changes to it persist into later calls.
		if (this.couldFindWhereWuping == null)
		{
			this.couldFindWhereWuping = new List<Wuping>();
			this.couldFindWhereWuping.Add(Wuping.baozhu);
			this.couldFindWhereWuping.Add(Wuping.huaji);
			this.couldFindWhereWuping.Add(Wuping.fenghou1);
			this.couldFindWhereWuping.Add(Wuping.fenghou2);
			this.couldFindWhereWuping.Add(Wuping.fenghou3);
		}
		return this.couldFindWhereWuping;
	}

	/// <summary>
	/// Returns null, as do the remaining task lists, so callers must check for null before
	/// enumerating.
	/// </summary>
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

	public override Vector3 GetPeoplePos()
	{
		return new Vector3(1.37f, -3.36f, 2.96f);
	}

	/// <summary>
	/// One 18-point path is stored under key 0f. The first fifteen points lie on the plane y =
	/// -2.616, about 2.2 to 4.1 units from the origin. The last three sit near the centre at
	/// slightly different heights.
	/// </summary>
	public override Dictionary<float, Vector3[]> ListBirdPoints()
	{
		Dictionary<float, Vector3[]> dictionary = new Dictionary<float, Vector3[]>();
		Vector3[] path = new Vector3[]
		{
			new Vector3(-1.118f, -2.616f, -2.451f),
			new Vector3(0f, -2.616f, -3f),
			new Vector3(1.434f, -2.616f, -2.92f),
			new Vector3(2.623f, -2.616f, -1.718f),
			new Vector3(2.954f, -2.616f, 0.167f),
			new Vector3(2.612f, -2.616f, 2.253f),
			new Vector3(1.308f, -2.616f, 3.169f),
			new Vector3(0.592f, -2.616f, 2.975f),
			new Vector3(0f, -2.616f, 2.898f),
			new Vector3(-1.092f, -2.616f, 1.973f),
			new Vector3(-2.898f, -2.616f, -2.84f),
			new Vector3(-3.103f, -2.616f, -0.996f),
			new Vector3(-3.087f, -2.616f, 0.038f),
			new Vector3(-3.175f, -2.616f, 1.956f),
			new Vector3(-2.989f, -2.616f, 2.781f),
			new Vector3(-0.25f, -2.653f, -0.554f),
			new Vector3(-0.001f, -2.884f, -0.452f),
			new Vector3(0.23f, -2.744f, -0.517f)
		};
		// The indexer replaces any earlier value for the key instead of throwing, unlike Add.
		dictionary[0f] = path;
		return dictionary;
	}

	public override string[] ListNewObjDatas()
	{
		return null;
	}

	public override Dictionary<Wuping, Dictionary<Wuping, float>> ListPlantsSeedCome()
	{
		return null;
	}

	public override Dictionary<int, Wuping> ListCanFishingThings()
	{
		return null;
	}
}
