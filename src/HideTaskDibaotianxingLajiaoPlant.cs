/*
 * Runs a chili plant grid tile. Its growth stage is kept in the parent builder's objStatus under
 * its grid index, and the status passed to BeShow is the fallback. Each successful watering raises
 * the stage by one, restarts a countdown and lights the fire effect. Update advances the
 * countdown, and the frame it reaches zero runs CheckLajiaoGrow once. Plants at or under the stage
 * limit then announce that growth is done; plants past it only put out the fire.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HideTaskDibaotianxingLajiaoPlant : BaseWupi
{
  public GameObject lajiaoTop;
  public GameObject fireObj;
  private float status2Time;
  private bool isFire;
  private int status;
  public HandlingBuilding parentBuilder;

  private int GetObjGridIndex()
  {
    return parentBuilder.GetIndex(gameObject);
  }

  public string GetId()
  {
    return parentBuilder.GetIdByIndex(GetObjGridIndex());
  }

  private int GetStatus()
  {
    Dictionary<string, string> saved;
    // Uses the saved stage parsed as an int when objStatus has an entry for this grid index;
    // otherwise it uses the stage from BeShow.
    return parentBuilder.objStatus.TryGetValue(GetObjGridIndex(), out saved) ? int.Parse(saved[HandlingBuilding.OBJ_STATUS_KEY]) : status;
  }

  private void Update()
  {
    if (isShow)
    {
      if (status2Time > 0)
      {
        if (Time.timeScale > 0)
        {
          // Time only counts down while the game is unpaused and a frame is shorter than 0.033 s.
          // A 0.05 s frame adds nothing, so hitches pause the timer.
          if (Time.deltaTime < 0.033f)
          {
            status2Time -= Time.deltaTime;
            CheckLajiaoGrow();
          }
        }
      }
    }
  }

  public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
  {
    base.BeShow(pos, scal, tag, status, isFirstBuild);
    this.status = status;
    status2Time = YunyingManager.YUNYING_LAJIAO_2WATER_TIME;
    lajiaoTop.SetActive(true);
    var lajiaoGre = MapStack.GetInstance().hideHard.lajiaoGreaterPlantState;
    // The stage limit depends on lajiaoGreaterPlantState: LANGTRAIN_LEVEL_0 when it is set,
    // LAJIAO_TO_GROW_1 when not. At or under the limit, the fire shows.
    var greaterUnderLimit = lajiaoGre && status <= YunyingManager.YUNYING_LANGTRAIN_LEVEL_0;
    var normalUnderLimit = !lajiaoGre && status <= YunyingManager.YUNYING_LAJIAO_TO_GROW_1;
    if (greaterUnderLimit || normalUnderLimit)
    {
      fireObj.SetActive(true);
      isFire = true;
    }
    else
    {
      fireObj.SetActive(false);
      isFire = false;
    }
  }

  private void CheckLajiaoGrow()
  {
    var lajiaoGre = MapStack.GetInstance().hideHard.lajiaoGreaterPlantState;
    var greaterUnderLimit = lajiaoGre && GetStatus() <= YunyingManager.YUNYING_LANGTRAIN_LEVEL_0;
    var normalUnderLimit = !lajiaoGre && GetStatus() <= YunyingManager.YUNYING_LAJIAO_TO_GROW_1;
    // Plants past the limit never finish here; their watering fire goes out when the timer ends.
    if (!greaterUnderLimit && !normalUnderLimit)
    {
      if (status2Time <= 0 && isFire)
      {
        StartCoroutine(EndFire());
      }
      return;
    }
    // Update stops decrementing once the timer is at zero or below, so this block runs once per
    // countdown.
    if (status2Time <= 0)
    {
      lajiaoTop.SetActive(false);
      var buildingId = this.GetId();
      if (MapStack.GetInstance().answer.ContainsKey(buildingId))
      {
        var data = MapStack.GetInstance().answer[buildingId] as Dictionary<string, object>;
        // The tip names the item whose ITEM_ID is stored in this tile's answer entry.
        GlobalMethod.GetInstance().ShowTipsText(0, Food.GetInstance().GetItem(int.Parse(data["ITEM_ID"] + "")) + "生长完成");
      }
      HandlingTask.GetInstance().CheckTaskListCanBeFinish();
      if (isFire)
      {
        StartCoroutine(EndFire());
      }
    }
  }

  private void OnTriggerEnter(Collider collider)
  {
    if (isShow)
    {
      if (collider.tag == GameTag.PLAYER)
      {
        if (lajiaoTop.activeSelf)
        {
          MapStack.GetInstance().HangtaskGet("hideHard", "302");
        }
        // Sets the question type and this grid index before opening, so the panel knows which
        // plant it serves.
        UIWajueTaskQuestion.GetInstance().questionType = 4;
        UIWajueTaskQuestion.GetInstance().SetExtraValue(GetObjGridIndex());
        UIWajueTaskQuestion.GetInstance().OpenPanel();
      }
    }
  }

  private IEnumerator EndFire()
  {
    yield return new WaitForSeconds(1);
    fireObj.SetActive(false);
    isFire = false;
  }

  private void OnTriggerExit(Collider collider)
  {
    if (isShow)
    {
      if (collider.tag == GameTag.PLAYER)
      {
        UIWajueTaskQuestion.GetInstance().ClosePanel();
        GlobalMethod.GetInstance().ShowTipsText(2, "移动视角锁定对向建筑");
      }
    }
  }

  public void GiveTheWater()
  {
    UIWajueTaskQuestion.GetInstance().ClosePanel();
    var status = GetStatus();
    var buildingId = this.GetId();
    var isEnoughWater = YunyingManager.GetInstance().HandleWater(buildingId);
    if (isEnoughWater)
    {
      // Saves the raised stage as a string at the tile's grid position; GetStatus reads it back on
      // later calls.
      this.parentBuilder.RefreshObjStatus(
        GlobalMethod.GetInstance().IntToVect3(parentBuilder.GetIndex(gameObject)),
        HandlingBuilding.OBJ_STATUS_KEY,
        (status + 1).ToString()
        );
      MapStack.GetInstance().HangtaskGet("hideHard", "307");
      MapStack.GetInstance().HangtaskGet("hideHard", "312");
      HandlingTask.GetInstance().CheckTaskListCanBeFinish();
      _ = StartCoroutine(EndGiveLajiaoWater());
      // Resetting the timer lets Update resume the countdown for the new stage.
      status2Time = YunyingManager.YUNYING_LAJIAO_2WATER_TIME;
      lajiaoTop.SetActive(true);
      fireObj.SetActive(true);
      isFire = true;
      StartCoroutine(GlobalMethod.GetInstance().EndFish(3));
    }
    else
    {
      var itemId = YunyingManager.YUNYING_WATER_ITEM;
      // When the water check fails, a panel names the required water item.
      UIGetEquip.GetInstance().OpenPanel("浇灌需要" + Food.GetInstance().GetItem(itemId), new Vector2(0, 120), true);
    }
  }

  private IEnumerator EndGiveLajiaoWater()
  {
    yield return new WaitForSeconds(1);
    MapStack.GetInstance().LongLine(157);
  }
}
