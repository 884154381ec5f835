/*
 * Supplies one place's configuration to the BasePlace contract. The only data built in code is a
 * fixed list of integer ids from ListObjCanBuild. Most other list, table and value overrides
 * return null or a default value. The three tool-catch overrides at the end and GetPeoplePos
 * return private fields instead. No method depends on another or on call order.
 */
using System.Collections.Generic;
using UnityEngine;

public class Place6 : BasePlace
{
	/// <summary>
	/// Builds a fresh list on every call, so a caller that adds or removes entries does not change
	/// what later calls return; it holds 30 distinct ids in the order added.
	/// </summary>
	public override List<int> ListObjCanBuild()
	{
		List<int> list = new List<int>();
		list.Add(1);
		list.Add(34);
		list.Add(27);
		list.Add(28);
		list.Add(29);
		// The ids 265 through 277 form an unbroken run of thirteen values.
		list.Add(265);
		list.Add(266);
		list.Add(267);
		list.Add(268);
		list.Add(269);
		list.Add(270);
		list.Add(271);
		list.Add(272);
		list.Add(273);
		list.Add(274);
		list.Add(275);
		list.Add(276);
		list.Add(277);
		list.Add(118);
		list.Add(129);
		list.Add(130);
		list.Add(137);
		list.Add(186);
		list.Add(187);
		list.Add(188);
		list.Add(102);
		list.Add(108);
		list.Add(215);
		list.Add(116);
		list.Add(208);
		return list;
	}

	/// <summary>
	/// Returns null rather than an empty dictionary, so any caller must check for null before
	/// reading entries; the same holds for every override below that returns null.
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

	public override Dictionary<float, Vector3[]> ListBirdPoints()
	{
		return null;
	}

	public override string[] ListNewObjDatas()
	{
		return null;
	}

	/// <summary>
	/// Backs GetPeoplePos, which returns it as stored.
	/// </summary>
	private Vector3 peoplePos;

	private List<Wuping> baoxiangList;

	private Dictionary<Wuping, string[]> taskCanGet;

	private Dictionary<BuildThing, string[]> taskCanBuild;

	private Dictionary<TaskType, string[]> otherTasks;

	private Dictionary<Wuping, string[]> taskCanCook;

	private Dictionary<Wuping, string[]> taskCanEat;

	private Dictionary<Wuping, string[]> taskCanToolStoneCatch;

	/// <summary>
	/// Along with the two fields after it, this backs one of the three tool-catch overrides at the
	/// end of the class.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanToolZhuchaCatch;

	private Dictionary<Wuping, string[]> taskCanToolBaozhuCatch;

	private Dictionary<Wuping, string[]> taskCanToolGongCatch;

	private Dictionary<Wuping, string[]> taskCanTrapCatch;

	private Dictionary<Wuping, string[]> taskCanFight;

	private List<Wuping> couldFindWhereWuping;

	private Dictionary<float, Vector3[]> birdPoints;

	public override Color GetCameraColor()
	{
		// default(Color) has all four components at zero, which is transparent black (0,0,0,0).
		return default(Color);
	}

	/// <summary>
	/// Null here means no array at all, not an array of zeros, so callers cannot index into it.
	/// </summary>
	public override float[] GetDayTimeValue()
	{
		return null;
	}

	public override float[] GetHeathCutValue()
	{
		return null;
	}

	public override Vector3 GetPeoplePos()
	{
		return peoplePos;
	}

	public override float[] GetRainPropity()
	{
		return null;
	}

	public override string GetSceneSound()
	{
		return null;
	}

	public override Dictionary<int, Wuping> ListCanFishingThings()
	{
		return null;
	}

	public override Dictionary<Wuping, Dictionary<Wuping, float>> ListPlantsSeedCome()
	{
		return null;
	}

	/// <summary>
	/// Returns the field's reference itself, not a copy, so changes a caller makes to the
	/// dictionary are seen by later calls on this instance.
	/// </summary>
	public override Dictionary<Wuping, string[]> ListTaskCanToolBaozhuCatch()
	{
		return taskCanToolBaozhuCatch;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolGongCatch()
	{
		return taskCanToolGongCatch;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolZhuchaCatch()
	{
		return taskCanToolZhuchaCatch;
	}
}
