/*
 * Every override in Place11 takes no arguments and returns a constant: a literal value, one of the
 * instance fields below, or a collection built fresh on each call. The field-backed getters hand
 * out the same Dictionary or List object every time, so anything a caller adds or removes stays in
 * this instance for later calls. The getters that build a literal return a new copy each time,
 * which callers can change freely. Table keys are Wuping, BuildThing or TaskType enum members, and
 * the string arrays hold member names produced by enum ToString. No method depends on call order
 * or on other state.
 */
using System.Collections.Generic;
using UnityEngine;

public class Place11 : BasePlace
{
	/// <summary>
	/// Vector3 is a struct, so GetPeoplePos returns a copy and a caller cannot move this stored
	/// position through the value it gets back.
	/// </summary>
	private Vector3 peoplePos = new Vector3(30f, 0f, -42f);

	private List<Wuping> baoxiangList = new List<Wuping>
	{
		Wuping.P_ProImage_101
	};

	/// <summary>
	/// Starts empty, and ListTaskCanGet returns this same instance, so entries a caller adds show
	/// up on every later call for this place object.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanGet = new Dictionary<Wuping, string[]>
	{
		
	};

	/// <summary>
	/// The single entry maps Shidaofu to a one-element array holding the string "Situgou", the enum
	/// member name given by ToString.
	/// </summary>
	private Dictionary<BuildThing, string[]> taskCanBuild = new Dictionary<BuildThing, string[]>
	{
		{
			BuildThing.Shidaofu,
			new string[]
			{
				BuildThing.Situgou.ToString()
			}
		}
	};

	/// <summary>
	/// new string[1] makes an array of length one whose only element is null, so code reading this
	/// value sees Length 1 but has to handle a null entry.
	/// </summary>
	private Dictionary<TaskType, string[]> otherTasks = new Dictionary<TaskType, string[]>
	{
		{
			TaskType.FireAll_0,
			new string[1]
		}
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
	/// Same one-null-element pattern as otherTasks: the key is present, but its value array holds
	/// no name.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanToolGongCatch = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.P_ProImage_90,
			new string[1]
		}
	};

	private Dictionary<Wuping, string[]> taskCanTrapCatch = new Dictionary<Wuping, string[]>
	{
		
	};

	/// <summary>
	/// Both keys map to the name of P_ProImage_90, and each key gets its own separate array
	/// instance, so changing one array leaves the other unchanged.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanFight = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.P_ProImage_89,
			new string[]
			{
				Wuping.P_ProImage_90.ToString()
			}
		},
		{
			Wuping.P_ProImage_103,
			new string[]
			{
				Wuping.P_ProImage_90.ToString()
			}
		}
	};

	private List<Wuping> couldFindWhereWuping = new List<Wuping>
	{

	};

	/// <summary>
	/// Keys are float literals, so a lookup matches only an exactly equal float such as 90f. The
	/// 90f key holds two points, and 120f and 60f hold one each.
	/// </summary>
	private Dictionary<float, Vector3[]> birdPoints = new Dictionary<float, Vector3[]>
	{
		{
			90f,
			new Vector3[]
			{
				new Vector3(-58.4f, 5.4f, -44.2f),
				new Vector3(102f, 10.1f, -42.1f)
			}
		},
		{
			120f,
			new Vector3[]
			{
				new Vector3(-22.75f, 4.3f, 46.55f)
			}
		},
		{
			60f,
			new Vector3[]
			{
				new Vector3(-121.3f, 8.55f, -5.9f)
			}
		}
	};

	public override int GetYujiDay()
	{
		// A fixed value for this place; nothing in the instance changes it.
		return 24;
	}

	public override float[] GetDayTimeValue()
	{
		// Seven values in ascending order from 6.9 to 21.1. A new array is built on every call, so
		// callers may change it without affecting later calls.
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
		// Four values falling by 2 at each step, from 11 to 5.
		return new float[]
		{
			11f,
			9f,
			7f,
			5f
		};
	}

	public override float[] GetRainPropity()
	{
		// Four values rising by 0.1 at each step, from 0.1 to 0.4.
		return new float[]
		{
			0.1f,
			0.2f,
			0.3f,
			0.4f
		};
	}

	public override string GetSceneSound()
	{
		return "Base_placeEndless";
	}

	public override Color GetCameraColor()
	{
		// The three-argument Unity Color constructor sets alpha to 1. Each component lies in the 0
		// to 1 range that Color uses.
		return new Color(0.14509805f, 0.15686275f, 0.21176472f);
	}

	public override List<int> ListObjCanBuild()
	{
		// The enum members are cast to int, so the list carries their numeric values rather than
		// their names.
		return new List<int>
		{
			(int)BuildThing.Situgou,
			(int)BuildThing.Shidaofu
		};
	}

	public override Dictionary<BuildThing, string[]> ListTrapZone()
	{
		// Maps Situgou to the names of two Wuping members, built through ToString in a new
		// dictionary on each call.
		return new Dictionary<BuildThing, string[]>
		{
			{
				BuildThing.Situgou,
				new string[]
				{
					Wuping.P_ProImage_89.ToString(),
					Wuping.P_ProImage_103.ToString()
				}
			}
		};
	}

	public override Dictionary<Wuping, string[]> ListAnimalZone()
	{
		// Has five keys. P_ProImage_89, _103 and _91 each get the same three names, while _90
		// lists seven names and _99 lists five. Every array is a fresh instance made on this call.
		return new Dictionary<Wuping, string[]>
		{
			{
				Wuping.P_ProImage_90,
				new string[]
				{
					Wuping.P_ProImage_89.ToString(),
					Wuping.P_ProImage_103.ToString(),
					Wuping.P_ProImage_104.ToString(),
					Wuping.P_ProImage_91.ToString(),
					Wuping.P_ProImage_92.ToString(),
					Wuping.P_ProImage_93.ToString(),
					Wuping.P_ProImage_95.ToString()
				}
			},
			{
				Wuping.P_ProImage_89,
				new string[]
				{
					Wuping.P_ProImage_89.ToString(),
					Wuping.P_ProImage_103.ToString(),
					Wuping.P_ProImage_104.ToString()
				}
			},
			{
				Wuping.P_ProImage_103,
				new string[]
				{
					Wuping.P_ProImage_89.ToString(),
					Wuping.P_ProImage_103.ToString(),
					Wuping.P_ProImage_104.ToString()
				}
			},
			{
				Wuping.P_ProImage_91,
				new string[]
				{
					Wuping.P_ProImage_89.ToString(),
					Wuping.P_ProImage_103.ToString(),
					Wuping.P_ProImage_104.ToString()
				}
			},
			{
				Wuping.P_ProImage_99,
				new string[]
				{
					Wuping.P_ProImage_90.ToString(),
					Wuping.P_ProImage_89.ToString(),
					Wuping.P_ProImage_103.ToString(),
					Wuping.P_ProImage_104.ToString(),
					Wuping.P_ProImage_91.ToString()
				}
			}
		};
	}

	public override Dictionary<BuildThing, Wuping[]> ListTrap2Wuping()
	{
		// Unlike ListTrapZone, the values here are Wuping members themselves rather than their
		// string names, and the Situgou list also adds P_ProImage_104 and _91.
		return new Dictionary<BuildThing, Wuping[]>
		{
			{
				BuildThing.Situgou,
				new Wuping[]
				{
					Wuping.P_ProImage_89,
					Wuping.P_ProImage_103,
					Wuping.P_ProImage_104,
					Wuping.P_ProImage_91
				}
			}
		};
	}

	public override Dictionary<Wuping, float> ListTrapWupingCatchProbability()
	{
		// The keys are exactly the four members in ListTrap2Wuping's Situgou array. The values sum
		// to 1.55 rather than 1, so each one stands on its own and is not a share of one total.
		return new Dictionary<Wuping, float>
		{
			{
				Wuping.P_ProImage_89,
				0.5f
			},
			{
				Wuping.P_ProImage_103,
				0.85f
			},
			{
				Wuping.P_ProImage_104,
				0.15f
			},
			{
				Wuping.P_ProImage_91,
				0.05f
			}
		};
	}

	public override List<Wuping> ListCouldFindWupings()
	{
		// Builds a new, empty list on each call.
		return new List<Wuping>
		{
			
		};
	}

	public override Dictionary<Wuping, string[]> ListTaskCanGet()
	{
		// Returns the field itself, not a copy. The same holds for every field-backed getter down
		// to ListBirdPoints.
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
		// Five preformatted strings are returned exactly as written, in a new array on every call.
		// Nothing in this class parses or checks them.
		return new string[]
		{
			"2;_Terrains_10__Mesh_monitorPoint;1;0_-4_0_0_0_0_0_0:1_7_0_0_0_0_0_0:2_8_0_0_0_0_0_0:3_9_0_0_0_0_0_0:4_10_0_0_0_0_0_0:5_11_0_0_0_0_0_0:6_12_0_0_0_0_0_0,_Terrains_10__Mesh_monitorPoint (1)",
			"3;OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_;1;0_-4_0_0_0_0_0_0:1_7_0_0_0_0_0_0:2_8_0_0_0_0_0_0:3_9_0_0_0_0_0_0:4_10_0_0_0_0_0_0:5_11_0_0_0_0_0_0:6_12_0_0_0_0_0_0,OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_,OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0,OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (1),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (1),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (2),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (2),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (3),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (3),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (4),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (4),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (5),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (5),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (6),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (6),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (7),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (7),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (8),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (8),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (9),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (9),OtherObjs_2_find_10__18__Mesh_treeRain_3_0_0_ (10),OtherObjs_2_find_10__19__Mesh_tree_2_0_1_10_0_0_0 (10)",
			"4;OtherObjs_2_find_10__31__Mesh___Cylinder_2_0_0_;1;0_-4_0_0_0_0_0_0:1_7_0_0_0_0_0_0:2_8_0_0_0_0_0_0:3_9_0_0_0_0_0_0:4_10_0_0_0_0_0_0:5_11_0_0_0_0_0_0:6_12_0_0_0_0_0_0,OtherObjs_2_find_10__31__Mesh___Cylinder_2_0_0_,OtherObjs_2_find_10__32__Mesh_Book,OtherObjs_2_find_10__31__Mesh___Cylinder_2_0_0_ (2),OtherObjs_2_find_10__32__Mesh_Book (2),OtherObjs_2_find_10__31__Mesh___Cylinder_2_0_0_ (1),OtherObjs_2_find_10__32__Mesh_Book (1)",
			"5;OtherObjs_2_find_10__17__1_3_0_4_p_1_0_peach_Peach3_0_0_1;1;0_-4_0_0_0_0_0_0:1_7_0_0_0_0_0_0:2_8_0_0_0_0_0_0:3_9_0_0_0_0_0_0:4_10_0_0_0_0_0_0:5_11_0_0_0_0_0_0:6_12_0_0_0_0_0_0,OtherObjs_2_find_10__17__1_3_0_4_p_1_0_peach_Peach3_0_0_1",
			"6;_Wuping_P_ProImage_90;1;0_-4_0.2_0_0_0_0_0_walk:1_7_0.2_0_0_0_0_0_walk:2_8_0.2_0_0_0_0_0_run:3_9_0.2_0_0_0_0_0_run:4_10_0.2_0_0_0_0_0_walk:5_11_0.2_0_0_0_0_0_walk:6_12_0.2_0_0_0_0_0_pao90,_Wuping_P_ProImage_90 (1)"
		};
	}

	public override Dictionary<Wuping, Dictionary<Wuping, float>> ListPlantsSeedCome()
	{
		// Each outer key maps to an inner dictionary with one entry whose value is 0.5f. Both
		// levels are rebuilt on every call.
		return new Dictionary<Wuping, Dictionary<Wuping, float>>
		{
			{
				Wuping.P_ProImage_0,
				new Dictionary<Wuping, float>
				{
					{
						Wuping.P_ProImage_106,
						0.5f
					}
				}
			},
			{
				Wuping.P_ProImage_1,
				new Dictionary<Wuping, float>
				{
					{
						Wuping.P_ProImage_108,
						0.5f
					}
				}
			}
		};
	}

	public override Dictionary<int, Wuping> ListCanFishingThings()
	{
		// The integer keys 100 and 101 each map to one Wuping member. A new dictionary is built on
		// every call.
		return new Dictionary<int, Wuping>
		{
			{
				100,
				Wuping.P_ProImage_90
			},
			{
				101,
				Wuping.P_ProImage_96
			}
		};
	}
}
