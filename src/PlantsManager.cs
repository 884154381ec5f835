using System.Collections.Generic;
using UnityEngine;

public class PlantsManager : MonoBehaviour
{
	public static PlantsManager instance;

	/// <summary>
	/// A list rather than a map, so each lookup scans all entries.
	/// </summary>
	public List<NituWupi> nituWupis;

	public void CheckDayNightChange()
	{
	}

	/// <summary>
	/// The weather argument is a float, not an enum.
	/// </summary>
	public void CheckWeatherChange(float weather)
	{
	}

	public void SavePlantsData()
	{
	}
}
