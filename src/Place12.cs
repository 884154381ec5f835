/*
 * Place12 supplies fixed configuration for another place through the same BasePlace overrides as
 * Place11, but most of its tables are empty. Field-backed getters, now including
 * ListCouldFindWupings, return the shared instance, so caller changes persist. Literal-built
 * getters return fresh copies. The class does not override GetYujiDay, so calls to it reach
 * BasePlace's implementation. It adds ListFamilyHidePoints, which returns a fixed set of
 * positions. All methods take no arguments and read no changing state.
 */
using System.Collections.Generic;
using UnityEngine;

public class Place12 : BasePlace
{
	/// <summary>
	/// Stored as a struct field, so GetPeoplePos hands each caller its own copy.
	/// </summary>
	private Vector3 peoplePos = new Vector3(185f, 0f, -42f);

	private List<Wuping> baoxiangList = new List<Wuping>
	{
		
	};

	/// <summary>
	/// This and the other empty tables are returned by reference, so anything a caller inserts into
	/// them stays for the life of this instance.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanGet = new Dictionary<Wuping, string[]>
	{
		
	};

	private Dictionary<BuildThing, string[]> taskCanBuild = new Dictionary<BuildThing, string[]>
	{
		
	};

	private Dictionary<TaskType, string[]> otherTasks = new Dictionary<TaskType, string[]>
	{
		
	};

	private Dictionary<Wuping, string[]> taskCanCook = new Dictionary<Wuping, string[]>
	{
		
	};

	private Dictionary<Wuping, string[]> taskCanEat = new Dictionary<Wuping, string[]>
	{
		
	};

	private Dictionary<Wuping, string[]> taskCanToolStoneCatch = new Dictionary<Wuping, string[]>
	{
		
	};

	private Dictionary<Wuping, string[]> taskCanToolZhuchaCatch = new Dictionary<Wuping, string[]>
	{
		
	};

	private Dictionary<Wuping, string[]> taskCanToolBaozhuCatch = new Dictionary<Wuping, string[]>
	{
		
	};

	/// <summary>
	/// new string[1] holds a single null, so the key P_ProImage_150 is present with a value of
	/// length 1 that contains no name.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanToolGongCatch = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.P_ProImage_150,
			new string[1]
		}
	};

	/// <summary>
	/// Same single-null pattern. The key P_ProImage_149 also appears in ListTrapZone and
	/// ListTrap2Wuping.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanTrapCatch = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.P_ProImage_149,
			new string[1]
		}
	};

	private Dictionary<Wuping, string[]> taskCanFight = new Dictionary<Wuping, string[]>
	{
		
	};

	private List<Wuping> couldFindWhereWuping = new List<Wuping>
	{
		
	};

	/// <summary>
	/// Empty, so ListBirdPoints returns a dictionary with no keys for this place unless a caller
	/// adds some.
	/// </summary>
	private Dictionary<float, Vector3[]> birdPoints = new Dictionary<float, Vector3[]>
	{
		
	};

	/// <summary>
	/// The same seven ascending values, 6.9 to 21.1, as Place11, in a new array on each call.
	/// </summary>
	public override float[] GetDayTimeValue()
	{
		return new float[]
		{
			6.9f,
			9.3f,
			11.1f,
			13.1f,
			14.8f,
			18.8f,
			21.1f
		};
	}

	public override float[] GetHeathCutValue()
	{
		// Four values falling by 1 at each step, from 13 to 10.
		return new float[]
		{
			13f,
			12f,
			11f,
			10f
		};
	}

	public override float[] GetRainPropity()
	{
		// Starts at 0.1, jumps by 0.3 to 0.4, then rises by 0.1 at each step to 0.6.
		return new float[]
		{
			0.1f,
			0.4f,
			0.5f,
			0.6f
		};
	}

	public override string GetSceneSound()
	{
		return "Base_placeEndless";
	}

	public override Color GetCameraColor()
	{
		// The three-argument Color constructor sets alpha to 1. All components are in the 0 to 1
		// range.
		return new Color(0.7372549f, 0.9019608f, 1f);
	}

	public override List<int> ListObjCanBuild()
	{
		// Returns a new empty list on each call, so no build entries are listed here.
		return new List<int>
		{
			
		};
	}

	public override Dictionary<BuildThing, string[]> ListTrapZone()
	{
		// Situgou maps to a one-element array holding the name of P_ProImage_149.
		return new Dictionary<BuildThing, string[]>
		{
			{
				BuildThing.Situgou,
				new string[]
				{
					Wuping.P_ProImage_149.ToString()
				}
			}
		};
	}

	public override Dictionary<Wuping, string[]> ListAnimalZone()
	{
		// Has four keys, each mapping to a new array of Wuping names. The P_ProImage_148 entry
		// calls ToString twice on the second name, which gives the same string as calling it once.
		return new Dictionary<Wuping, string[]>
		{
			{
				Wuping.P_ProImage_149,
				new string[]
				{
					Wuping.P_ProImage_150.ToString()
				}
			},
			{
				Wuping.P_ProImage_147,
				new string[]
				{
					Wuping.P_ProImage_150.ToString(),
					Wuping.P_ProImage_149.ToString(),
					Wuping.P_ProImage_148.ToString()
				}
			},
			{
				Wuping.P_ProImage_148,
				new string[]
				{
					Wuping.P_ProImage_150.ToString(),
					Wuping.P_ProImage_149.ToString().ToString()
				}
			},
			{
				Wuping.P_ProImage_152,
				new string[]
				{
					Wuping.P_ProImage_151.ToString()
				}
			}
		};
	}

	public override Dictionary<BuildThing, Wuping[]> ListTrap2Wuping()
	{
		// Values are Wuping members rather than names. The only Situgou member is P_ProImage_149.
		return new Dictionary<BuildThing, Wuping[]>
		{
			{
				BuildThing.Situgou,
				new Wuping[]
				{
					Wuping.P_ProImage_149
				}
			}
		};
	}

	public override Dictionary<Wuping, float> ListTrapWupingCatchProbability()
	{
		// The keys are 149, 147, 148 and 152, and only 149 appears in ListTrap2Wuping. The values
		// sum to 1.6, so they are separate per-key values rather than parts of one whole.
		return new Dictionary<Wuping, float>
		{
			{
				Wuping.P_ProImage_149,
				0.25f
			},
			{
				Wuping.P_ProImage_147,
				0.95f
			},
			{
				Wuping.P_ProImage_148,
				0.33f
			},
			{
				Wuping.P_ProImage_152,
				0.07f
			}
		};
	}

	public override List<Wuping> ListCouldFindWupings()
	{
		// Returns the couldFindWhereWuping field itself, which starts empty.
		return this.couldFindWhereWuping;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanGet()
	{
		return this.taskCanGet;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanCook()
	{
		return this.taskCanCook;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanEat()
	{
		return this.taskCanEat;
	}

	public override Dictionary<BuildThing, string[]> ListTaskCanBuild()
	{
		return this.taskCanBuild;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolStoneCatch()
	{
		return this.taskCanToolStoneCatch;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolZhuchaCatch()
	{
		return this.taskCanToolZhuchaCatch;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolBaozhuCatch()
	{
		return this.taskCanToolBaozhuCatch;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolGongCatch()
	{
		return this.taskCanToolGongCatch;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolTrapCatch()
	{
		return this.taskCanTrapCatch;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanFight()
	{
		return this.taskCanFight;
	}

	public override Dictionary<TaskType, string[]> ListOtherTasks()
	{
		return this.otherTasks;
	}

	public override List<Wuping> ListBaoxiangWupings()
	{
		return this.baoxiangList;
	}

	public override Vector3 GetPeoplePos()
	{
		return this.peoplePos;
	}

	public override Dictionary<float, Vector3[]> ListBirdPoints()
	{
		return this.birdPoints;
	}

	public override string[] ListNewObjDatas()
	{
		// Five preformatted strings are returned exactly as written, in a new array on each call.
		// Nothing here parses or checks them.
		return new string[]
		{
			"0;_Clone_100_Terrains_10__Mesh_monitorPoint (29)(Clone);3;0_-4_0_0_0_0_0_0:1_7_0_0_0_0_0_0:2_8_0_0_0_0_0_0:3_9_0_0_0_0_0_0:4_10_0_0_0_0_0_0:5_11_0_0_0_0_0_0:6_12_0_0_0_0_0_0",
			"1;_Terrains_10__Mesh_monitorPoint;3;0_-4_0_0_0_0_0_0:1_7_0_0_0_0_0_0:2_8_0_0_0_0_0_0:3_9_0_0_0_0_0_0:4_10_0_0_0_0_0_0:5_11_0_0_0_0_0_0:6_12_0_0_0_0_0_0,_Terrains_10__Mesh_monitorPoint (1)",
			"2;OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_;3;0_-4_0_0_0_0_0_0:1_7_0_0_0_0_0_0:2_8_0_0_0_0_0_0:3_9_0_0_0_0_0_0:4_10_0_0_0_0_0_0:5_11_0_0_0_0_0_0:6_12_0_0_0_0_0_0,OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_,OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0,OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (1),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (1),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (2),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (2),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (3),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (3),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (4),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (4),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (5),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (5),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (6),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (6),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (7),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (7),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (8),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (8),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (9),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (9),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (10),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (10)",
			"3;OtherObjs_2_find_10__31__Mesh_Book,OtherObjs_2_find_10__31__Mesh_Book (1),OtherObjs_2_find_10__31__Mesh_Book (2);1;0_-4_0_0_0_0_0_0:1_7_0_0_0_0_0_0:2_8_0_0_0_0_0_0:3_9_0_0_0_0_0_0:4_10_0_0_0_0_0_0:5_11_0_0_0_0_0_0:6_12_0_0_0_0_0_0,OtherObjs_2_find_10__31__Book,OtherObjs_2_find_10__31__Book (1),OtherObjs_2_find_10__31__Book (2)",
			"4;OtherObjs_2_find_10__17__1_3_0_4_p_1_0_peach_Peach3_0_0_1;1;0_-4_0_0_0_0_0_0:1_7_0_0_0_0_0_0:2_8_0_0_0_0_0_0:3_9_0_0_0_0_0_0:4_10_0_0_0_0_0_0:5_11_0_0_0_0_0_0:6_12_0_0_0_0_0_0,OtherObjs_2_find_10__17__1_3_0_4_p_1_0_peach_Peach3_0_0_1"
		};
	}

	public override Dictionary<Wuping, Dictionary<Wuping, float>> ListPlantsSeedCome()
	{
		// Two outer keys each map to a one-entry inner dictionary with value 0.5f. Both levels are
		// built fresh on each call.
		return new Dictionary<Wuping, Dictionary<Wuping, float>>
		{
			{
				Wuping.P_ProImage_0,
				new Dictionary<Wuping, float>
				{
					{
						Wuping.P_ProImage_137,
						0.5f
					}
				}
			},
			{
				Wuping.P_ProImage_1,
				new Dictionary<Wuping, float>
				{
					{
						Wuping.P_ProImage_4,
						0.5f
					}
				}
			}
		};
	}

	public override Dictionary<int, Wuping> ListCanFishingThings()
	{
		// Holds a single entry, key 100, in a new dictionary on each call.
		return new Dictionary<int, Wuping>
		{
			{
				100,
				Wuping.P_ProImage_153
			}
		};
	}

	public override List<Vector3> ListFamilyHidePoints()
	{
		// Six positions in a new list on each call. Every one has y equal to 0 except the second,
		// which sits at y -0.2.
		return new List<Vector3>
		{
			new Vector3(202f, 0f, -70f),
			new Vector3(203f, -0.2f, 0f),
			new Vector3(203f, 0f, 74f),
			new Vector3(191f, 0f, -133f),
			new Vector3(274f, 0f, -45f),
			new Vector3(278f, 0f, 57f)
		};
	}
}
