using UnityEngine;

/// <summary>
/// A plot of soil with its plant. The plant's status is its level: it grows a level each morning
/// while the soil holds water, each night dries the soil by a day, rain waters it again, and a ripe
/// plant can be picked, which takes it back to level 0. Each change of level is kept as a change of
/// the place.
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
		plantParam.wpTag = tag;
		plantParam.wpType = wpType;
		plantParam.status = status;
		plantParam.nextLevelDay = 1;
		plantParam.needWaterCd = 2;
		plantParam.waterDay = plantParam.needWaterCd;
		ShowLevel();
		PlantsManager.instance.nituWupis.Add(this);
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
