/*
 * Supplies another place's configuration to the BasePlace contract, with nearly every override
 * returning null or a default value. ListObjCanBuild returns null here, so this place offers no
 * list of buildable ids. Only GetPeoplePos, ListCouldFindWupings and ListTaskCanToolTrapCatch
 * return values, each read straight from a private field. No method calls another, so no call
 * order matters.
 */
using System.Collections.Generic;
using UnityEngine;

public class Place7 : BasePlace
{
	/// <summary>
	/// Null rather than an empty dictionary, so callers must null-check this and every other
	/// override that returns null.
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
	/// Returned unchanged by GetPeoplePos.
	/// </summary>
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

	/// <summary>
	/// Read by ListTaskCanToolTrapCatch, whose name does not match this field's name.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanTrapCatch;

	private Dictionary<Wuping, string[]> taskCanFight;

	/// <summary>
	/// Read by ListCouldFindWupings.
	/// </summary>
	private List<Wuping> couldFindWhereWuping;

	private Dictionary<float, Vector3[]> birdPoints;

	public override Color GetCameraColor()
	{
		// All four components are zero, giving transparent black.
		return default(Color);
	}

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

	public override List<Wuping> ListCouldFindWupings()
	{
		// Hands back the field's own list reference, so any change a caller makes is seen by later
		// calls on this instance.
		return couldFindWhereWuping;
	}

	/// <summary>
	/// Null here means the place has no list to check ids against, so a caller's Contains or loop
	/// needs a null guard.
	/// </summary>
	public override List<int> ListObjCanBuild()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolTrapCatch()
	{
		// Maps the trap-catch query onto taskCanTrapCatch and returns its reference directly.
		return taskCanTrapCatch;
	}
}
