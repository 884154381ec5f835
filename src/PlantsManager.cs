/*
 * Holds the map's plots and every plant's saved state, and passes day, night and rain on to the
 * plots. PlaceManager.LoadMyPlaceData calls LoadPlantsData to fill plantParams from the plantsave
 * table. SaveChangeDataObj calls SavePlantsData, which also records each plot's status as a change
 * before PlaceManager writes changeObjs.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlantsManager : MonoBehaviour
{
	public static PlantsManager instance;

	public List<NituWupi> nituWupis;

	/// <summary>
	/// Each plot's plant by its tag, shown or not, as it is saved with the map.
	/// </summary>
	public Dictionary<string, PlacePlantParam> plantParams = new Dictionary<string, PlacePlantParam>();

	private void Awake()
	{
		instance = this;
	}

	public void CheckDayNightChange()
	{
		// Going over a copy lets the list change during DayNightChange without breaking the loop.
		foreach (NituWupi nitu in nituWupis.ToArray())
		{
			nitu.DayNightChange(GameTimeManager.instance.isNight);
		}
	}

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
			// Each plot's status goes into changeObjs, so the placechange table carries it too.
			PlaceManager.instance.AddChangeObj(nitu.nameTag, nitu.plantParam.status, nitu.wpType);
		}
		List<string[]> rows = new List<string[]>();
		foreach (PlacePlantParam p in plantParams.Values)
		{
			// The nine values follow the column order that LoadPlantsData reads back.
			rows.Add(new string[] { p.wpTag, p.wpType.ToString(), p.status.ToString(), p.isDead.ToString(), p.pickNum.ToString(), p.serviceDay.ToString(), p.nextLevelDay.ToString(), p.waterDay.ToString(), p.needWaterCd.ToString() });
		}
		PlaceManager.instance.sqlUtil.SaveTable("plantsave", rows);
	}

	public void LoadPlantsData()
	{
		PlaceManager.instance.sqlUtil.CreateTable("plantsave", "wpTag", "wpType", "status", "isDead", "pickNum", "serviceDay", "nextLevelDay", "waterDay", "needWaterCd");
		foreach (string[] row in PlaceManager.instance.sqlUtil.LoadTable("plantsave", 9))
		{
			PlacePlantParam p = new PlacePlantParam();
			p.wpTag = row[0];
			p.wpType = float.Parse(row[1]);
			p.status = int.Parse(row[2]);
			p.isDead = int.Parse(row[3]);
			p.pickNum = int.Parse(row[4]);
			p.serviceDay = int.Parse(row[5]);
			p.nextLevelDay = int.Parse(row[6]);
			p.waterDay = int.Parse(row[7]);
			p.needWaterCd = int.Parse(row[8]);
			plantParams[p.wpTag] = p;
		}
	}
}
