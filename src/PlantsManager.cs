using System.Collections.Generic;
using UnityEngine;

public class PlantsManager : MonoBehaviour
{
	public static PlantsManager instance;

	/// <summary>
	/// A list rather than a map, so each lookup scans all entries.
	/// </summary>
	public List<NituWupi> nituWupis;

	private void Awake()
	{
		instance = this;
	}

	public void CheckDayNightChange()
	{
		foreach (NituWupi nitu in nituWupis.ToArray())
		{
			nitu.DayNightChange(GameTimeManager.instance.isNight);
		}
	}

	/// <summary>
	/// The weather argument is a float, not an enum.
	/// </summary>
	public void CheckWeatherChange(float weather)
	{
		// Any weather above 0 is rain, which waters every plot.
		if (weather > 0f)
		{
			foreach (NituWupi nitu in nituWupis)
			{
				nitu.Water();
			}
		}
	}

	public void SavePlantsData()
	{
		foreach (NituWupi nitu in nituWupis)
		{
			PlaceManager.instance.AddChangeObj(nitu.nameTag, nitu.plantParam.status, nitu.wpType);
		}
	}
}
