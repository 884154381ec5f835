/*
 * Runs a placeable water filter. Each use takes one bamboo box of dirty water from the hand and
 * gives back one box of drinking water, counting uses against a cap. The cap is set only when
 * building finishes or a save is restored. Once any use is counted, the model switches from normal
 * to broken. While it is not inside a building, the trigger also collects nearby enemies into
 * NearrestTargets.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuolvqiWupi : BaseYingdiWupi
{
  public GameObject fireObj;
  public int guolvNum;
  private int guolvMaxNum;
  public GameObject normalObj, brokenObj;

  void Awake()
  {
    // Tags the save record with this object's type before any save is taken.
    buildingSave.type = BaseBuilding.OBJ_TYPE_GUOLVQI;
  }

  void Start()
  {

  }

  void FixedUpdate()
  {
  }

  public override void FinishToBuild()
  {
    base.FinishToBuild();
    // Before this line or RebuildSaveData runs, guolvMaxNum stays 0, so CanGuolvWater returns
    // false even at guolvNum 0.
    guolvMaxNum = GuolvWaterState.GUOLV_WATER_MAX;
    CheckGuolvqiStatus(true);
  }

  private void OnTriggerEnter(Collider collider)
  {
    if (!isInBuilding)
    {
      // Plain and special enemies are added to NearrestTargets once each. The Contains check stops
      // duplicates when a collider re-enters.
      if (collider.tag == GameTag.ENEMY || collider.tag == GameTag.SPECIAL_ENEMY)
      {
        if (!NearrestTargets.Contains(collider.gameObject))
        {
          NearrestTargets.Add(collider.gameObject);
        }
      }
    }
  }

  private void OnTriggerExit(Collider collider)
  {
    if (!isInBuilding)
    {
      if (NearrestTargets.Contains(collider.gameObject))
      {
        NearrestTargets.Remove(collider.gameObject);
      }
    }
  }

  public bool CanGuolvWater()
  {
    return guolvNum < guolvMaxNum;
  }

  /// <summary>
  /// Filters a bamboo box of dirty water from the bag into drinking water, while the filter lasts.
  /// </summary>
  public void GuolvWater()
  {
    // Both checks must pass, or nothing changes. For example, with a cap of 3, calls at guolvNum
    // 0, 1 and 2 swap a box, and a fourth call does nothing.
    if (CanGuolvWater() && HandWupingManager.instance.CheckIfHandLoseCailiao(Wuping.BambooBoxWithDirtyWater, 1))
    {
      HandWupingManager.instance.RemoveHandThing(Wuping.BambooBoxWithDirtyWater, 1);
      HandWupingManager.instance.AddHandThing(Wuping.BambooBoxWithWater, 1);
      guolvNum++;
      SetFire(true);
      CheckGuolvqiStatus(true);
    }
  }

  public void SetFire(bool show)
  {
    // The fire model depends on hold, but the fire sound plays or stops either way.
    if (hold)
    {
      fireObj.SetActive(show);
    }

    if (show)
    {
      AudioManager.GetInstance().PlayGuolvqiFire();
    }
    else
    {
      AudioManager.GetInstance().StopGuolvqiFire();
    }
  }

  public override PlaceSave GetPlaceSave()
  {
    var guolvqiSave = new GuolvqiSave();
    guolvqiSave.place = buildingSave;
    guolvqiSave.guolvNum = guolvNum;
    return guolvqiSave;
  }

  public override void RebuildSaveData(PlaceSave data)
  {
    base.RebuildSaveData(data);
    var info = (GuolvqiSave)data;
    guolvNum = info.guolvNum;
    guolvMaxNum = GuolvWaterState.GUOLV_WATER_MAX;
    // The fire is shown straight from the saved count, skipping SetFire's hold check and audio.
    fireObj.SetActive(guolvNum > 0);
    CheckGuolvqiStatus(true);
  }

  public void HuishouGuolvqi()
  {
    Destroy(this.gameObject);
  }

  private void CheckGuolvqiStatus(bool ifInit)
  {
    // Every call in this class passes true; false leaves both models unchanged.
    if (!ifInit)
    {
      return;
    }
    else
    {

      if (guolvNum <= 0)
      {
        normalObj.SetActive(true);
        brokenObj.SetActive(false);
      }
      else
      {
        normalObj.SetActive(false);
        brokenObj.SetActive(true);
      }
    }
  }
}
