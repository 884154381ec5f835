/*
 * Supplies fixed settings for one place as overrides of BasePlace: day-time thresholds, health
 * changes, rain chances, the scene sound name, the camera colour, buildable object ids, trap and
 * animal spawn points, which animals each trap can catch, and catch odds. Every override builds
 * and returns a new collection on each call, except ListCouldFindWupings. That method fills a
 * cached list once and returns the same instance from then on. The task, chest, bird, seed,
 * fishing and new-object lists all return null here, so a caller has to check for null before
 * using them.
 */
using System.Collections.Generic;
using UnityEngine;

public class Place8 : BasePlace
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
	/// Cache for ListCouldFindWupings. It stays null until that method's first call, then holds the
	/// list that every later call returns.
	/// </summary>
	private List<Wuping> couldFindWhereWuping;

	private Dictionary<float, Vector3[]> birdPoints;

	/// <summary>
	/// Eight ascending values, from 2025 to 4917. A new array is allocated on each call, so a
	/// caller can change it without affecting later results.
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
	/// The last four values repeat the first four (4.5, 2.3, -2.82, -5.97), so indexes 0 and 4, 1
	/// and 5, and so on always give the same amount.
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
	/// Two values, 0.05 and 0.3, returned in a new array on each call.
	/// </summary>
	public override float[] GetRainPropity()
	{
		return new float[]
		{
			0.05f,
			0.3f
		};
	}

	public override string GetSceneSound()
	{
		return "8floor";
	}

	/// <summary>
	/// The components are 30/255, 28/255 and 26/255, a near-black with a slight red tint. The
	/// three-argument constructor leaves alpha at 1.
	/// </summary>
	public override Color GetCameraColor()
	{
		return new Color(0.11764706f, 0.10980392f, 0.10196079f);
	}

	/// <summary>
	/// Thirteen consecutive ids, 10001 through 10013.
	/// </summary>
	public override List<int> ListObjCanBuild()
	{
		return new List<int>
		{
			10001,
			10002,
			10003,
			10004,
			10005,
			10006,
			10007,
			10008,
			10009,
			10010,
			10011,
			10012,
			10013
		};
	}

	/// <summary>
	/// Each trap type maps to the same four points, each written as two numbers joined by '@'. Each
	/// key has its own array instance, so editing one key's points leaves the others unchanged.
	/// </summary>
	public override Dictionary<BuildThing, string[]> ListTrapZone()
	{
		return new Dictionary<BuildThing, string[]>
		{
			{
				BuildThing.st1,
				new string[]
				{
					"3.7@-0.93",
					"-1@-4.8",
					"-3.24@5.33",
					"-6.34@3.53"
				}
			},
			{
				BuildThing.st2,
				new string[]
				{
					"3.7@-0.93",
					"-1@-4.8",
					"-3.24@5.33",
					"-6.34@3.53"
				}
			},
			{
				BuildThing.st3,
				new string[]
				{
					"3.7@-0.93",
					"-1@-4.8",
					"-3.24@5.33",
					"-6.34@3.53"
				}
			},
			{
				BuildThing.zc1,
				new string[]
				{
					"3.7@-0.93",
					"-1@-4.8",
					"-3.24@5.33",
					"-6.34@3.53"
				}
			},
			{
				BuildThing.zc2,
				new string[]
				{
					"3.7@-0.93",
					"-1@-4.8",
					"-3.24@5.33",
					"-6.34@3.53"
				}
			},
			{
				BuildThing.zc3,
				new string[]
				{
					"3.7@-0.93",
					"-1@-4.8",
					"-3.24@5.33",
					"-6.34@3.53"
				}
			}
		};
	}

	/// <summary>
	/// The points use the same '@' format. All five animals share the first, third and fourth
	/// points. The second point is -1.5@-5.78 for every animal except huaji, whose -1@-4.8 matches
	/// the trap zone's second point.
	/// </summary>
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
					"-3.24@5.33",
					"-6.34@3.53"
				}
			},
			{
				Wuping.huaji,
				new string[]
				{
					"2.8@-1",
					"-1@-4.8",
					"-3.24@5.33",
					"-6.34@3.53"
				}
			},
			{
				Wuping.fenghou1,
				new string[]
				{
					"2.8@-1",
					"-1.5@-5.78",
					"-3.24@5.33",
					"-6.34@3.53"
				}
			},
			{
				Wuping.fenghou2,
				new string[]
				{
					"2.8@-1",
					"-1.5@-5.78",
					"-3.24@5.33",
					"-6.34@3.53"
				}
			},
			{
				Wuping.fenghou3,
				new string[]
				{
					"2.8@-1",
					"-1.5@-5.78",
					"-3.24@5.33",
					"-6.34@3.53"
				}
			}
		};
	}

	/// <summary>
	/// Dictionary.Add throws ArgumentException on a repeated key, so each trap type can be added
	/// only once. st1 and zc1 catch baozhu and huaji; the other four catch baozhu and the three
	/// fenghou kinds.
	/// </summary>
	public override Dictionary<BuildThing, Wuping[]> ListTrap2Wuping()
	{
		Dictionary<BuildThing, Wuping[]> dictionary = new Dictionary<BuildThing, Wuping[]>();
		dictionary.Add(BuildThing.st1, new Wuping[]
		{
			Wuping.baozhu,
			Wuping.huaji
		});
		dictionary.Add(BuildThing.st2, new Wuping[]
		{
			Wuping.baozhu,
			Wuping.fenghou1,
			Wuping.fenghou2,
			Wuping.fenghou3
		});
		dictionary.Add(BuildThing.st3, new Wuping[]
		{
			Wuping.baozhu,
			Wuping.fenghou1,
			Wuping.fenghou2,
			Wuping.fenghou3
		});
		dictionary.Add(BuildThing.zc1, new Wuping[]
		{
			Wuping.baozhu,
			Wuping.huaji
		});
		dictionary.Add(BuildThing.zc2, new Wuping[]
		{
			Wuping.baozhu,
			Wuping.fenghou1,
			Wuping.fenghou2,
			Wuping.fenghou3
		});
		dictionary.Add(BuildThing.zc3, new Wuping[]
		{
			Wuping.baozhu,
			Wuping.fenghou1,
			Wuping.fenghou2,
			Wuping.fenghou3
		});
		return dictionary;
	}

	/// <summary>
	/// All five kinds get the same 0.3. These are exactly the animals that ListTrap2Wuping assigns
	/// to traps.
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
		// The list is built on first call and kept. Anything a caller adds to or removes from the
		// returned list carries over into later calls.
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
	/// Returns null rather than an empty dictionary, as do the other task lists below, so
	/// enumerating any of them without a null check throws.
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

	/// <summary>
	/// The position is a literal, created new on each call.
	/// </summary>
	public override Vector3 GetPeoplePos()
	{
		return new Vector3(2.51f, -0.95f, 2.44f);
	}

	/// <summary>
	/// There is no bird path for this place: the method returns null, not an empty dictionary.
	/// </summary>
	public override Dictionary<float, Vector3[]> ListBirdPoints()
	{
		return null;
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
