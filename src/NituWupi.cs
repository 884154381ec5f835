using UnityEngine;

/// <summary>
/// A plot of soil with its plant. The plant's status is its level: it grows a level each morning
/// while the soil holds water, each night dries the soil by a day, rain waters it again, and a ripe
/// plant can be picked, which takes it back to level 0. Each change of level is kept as a change of
/// the place, and the plant itself by PlantsManager, so that a plot built again shows it as it was.
/// </summary>
public class NituWupi : BaseWupi
{
	public NituType nituType;

	/// <summary>
	/// One object for each level, shown while the plant has that level; the last one is ripe.
	/// </summary>
	public GameObject[] levelObjs = new GameObject[0];

	public GameObject pickBtn;

	public PlacePlantParam plantParam = new PlacePlantParam();

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		PlacePlantParam kept;
		if (!PlantsManager.instance.plantParams.TryGetValue(tag, out kept))
		{
			kept = new PlacePlantParam();
			kept.wpTag = tag;
			kept.wpType = wpType;
			kept.status = status;
			kept.nextLevelDay = 1;
			kept.needWaterCd = 2;
			kept.waterDay = kept.needWaterCd;
			PlantsManager.instance.plantParams[tag] = kept;
		}
		BeShowPlant(kept);
		PlantsManager.instance.nituWupis.Add(this);
	}

	/// <summary>
	/// The plot shows its plant as it was kept.
	/// </summary>
	public override void BeShowPlant(PlacePlantParam plantParam)
	{
		this.plantParam = plantParam;
		ShowLevel();
	}

	public override void BeHidden()
	{
		base.BeHidden();
		PlantsManager.instance.nituWupis.Remove(this);
	}

	public void DayNightChange(bool isNight)
	{
		if (plantParam.isDead == 1)
		{
			return;
		}
		if (isNight)
		{
			plantParam.waterDay--;
			// Three nights without water kill the plant.
			if (plantParam.waterDay < -2)
			{
				plantParam.isDead = 1;
				ShowLevel();
			}
		}
		else if (plantParam.waterDay > 0 && plantParam.status < levelObjs.Length - 1 && ++plantParam.serviceDay >= plantParam.nextLevelDay)
		{
			plantParam.serviceDay = 0;
			SetStatus(plantParam.status + 1);
		}
	}

	public void Water()
	{
		plantParam.waterDay = plantParam.needWaterCd;
	}

	public void Pick()
	{
		if (plantParam.isDead == 1 || plantParam.status < levelObjs.Length - 1)
		{
			return;
		}
		plantParam.pickNum++;
		SetStatus(0);
	}

	private void SetStatus(int status)
	{
		plantParam.status = status;
		ShowLevel();
		PlaceManager.instance.AddChangeObj(nameTag, status, wpType);
	}

	private void ShowLevel()
	{
		for (int i = 0; i < levelObjs.Length; i++)
		{
			levelObjs[i].SetActive(i == plantParam.status && plantParam.isDead == 0);
		}
		pickBtn.SetActive(plantParam.isDead == 0 && plantParam.status == levelObjs.Length - 1);
	}
}
