/*
 * Runs a hidden-task strawberry plant. While shown, it counts game time and re-checks its flower,
 * fruit and poison models after each full day. While the player stands in its trigger and the dig
 * map is open, it switches the cure, harvest and dig buttons every frame. StartWajue,
 * StartCaijiDacaimei and StartJiedu each start a delayed coroutine. Digging changes the building
 * named in this grid's answer entry. Harvesting adds items and sets the next fruit date. Curing
 * shows the healthy plant briefly before poisoning it again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HideTaskBigCaomei : BaseWupi
{
  public GameObject diePlantObj, caomeiObj, caomeiHua, caomeiGuoshi, duqiObj;
  /// <summary>
  /// Set from TimeData.DAY in Init and reset to 0 once fruit or flower is shown. That stops the
  /// lastCheckDay branch in CheckObjShow from firing again.
  /// </summary>
  private int lastCheckDay;
  private float dayPassTime;
  private bool peopleIn, hurtHealth;
  public GameObject jieduBtn, caijiBtn, wajueBtn;
  public CapsuleCollider capsuleColl;
  public HandlingBuilding parentBuilder;

  private int GetObjGridIndex()
  {
    return parentBuilder.GetIndex(gameObject);
  }

  private void Update()
  {
    if (isShow)
    {
      dayPassTime += Time.deltaTime;
      if (isShow)
      {
        if (dayPassTime >= YunyingManager.DAY_TIME)
        {
          // Subtracting carries the overshoot into the next day instead of dropping it. For
          // example, if DAY_TIME were 60, a timer at 61 would become 1.
          dayPassTime -= YunyingManager.DAY_TIME;
          CheckObjShow(true);
        }
        if (peopleIn)
        {
          if (MapStack.GetInstance().ifOpenWajueMap)
          {
            var lvls = Player.Instance.attribute.lvS;
            // The cure button needs the GENJIE level above 0, a poisoned plant, YunyingManager
            // open and no JIEDU level.
            if (lvls[YunyingManager.YUNYING_LIST_GENJIE] > 0)
            {
              if (hurtHealth)
              {
                if (YunyingManager.ifOpen)
                {
                  if (lvls[YunyingManager.YUNYING_LIST_JIEDU] <= 0)
                  {
                    jieduBtn.SetActive(true);
                  }
                  else
                  {
                    jieduBtn.SetActive(false);
                  }
                }
                else
                {
                  jieduBtn.SetActive(false);
                }
              }
              else
              {
                jieduBtn.SetActive(false);
              }
            }
            else
            {
              jieduBtn.SetActive(false);
            }
            // Harvest is offered only while fruit is shown and the flower is hidden.
            if (caomeiGuoshi.activeSelf && !caomeiHua.activeSelf)
            {
              caijiBtn.SetActive(true);
            }
            else
            {
              caijiBtn.SetActive(false);
            }
            // Digging is offered while either the healthy plant or the poison model is visible.
            if (caomeiObj.activeSelf || duqiObj.activeSelf)
            {
              wajueBtn.SetActive(true);
            }
            else
            {
              wajueBtn.SetActive(false);
            }
          }
          else
          {
            jieduBtn.SetActive(false);
            caijiBtn.SetActive(false);
            wajueBtn.SetActive(false);
          }
        }
      }
    }
  }

  private void Init(bool autoDayPass)
  {
    lastCheckDay = TimeData.DAY;
    // Seeds the day timer from the clock. At HOUR 12, MINITE 30, SETCOND 0, the sum is 12.3;
    // divided by 24 that gives about 0.5125 of DAY_TIME.
    dayPassTime = (TimeData.HOUR + TimeData.MINITE / 100f + TimeData.SETCOND / 10000f) / 24 * YunyingManager.DAY_TIME;
    peopleIn = false;
    hurtHealth = false;
    CheckObjShow(autoDayPass);
  }

  private void CheckObjShow(bool autoDayPass)
  {
    // When YunyingManager is closed, only the dead plant shows and the collider is off, so no
    // trigger events reach the player checks.
    if (!YunyingManager.ifOpen)
    {
      diePlantObj.SetActive(true);
      caomeiObj.SetActive(false);
      caomeiHua.SetActive(false);
      caomeiGuoshi.SetActive(false);
      duqiObj.SetActive(false);
      capsuleColl.enabled = false;
    }
    else
    {
      // BeShow calls this with false. The flower, fruit and poison models then keep their current
      // states; only the dead plant is hidden and the collider enabled.
      if (autoDayPass)
      {
        var lvls = Player.Instance.attribute.lvS;
        if (lvls[YunyingManager.YUNYING_LIST_SHEN] > 0)
        {
          // Builds an unpadded "month-day" string to compare with HUAKAI_DATE; a match shows the
          // flower in place of the fruit.
          var date = TimeData.MONTH + "-" + TimeData.DAY;
          if (YunyingManager.HUAKAI_DATE == date)
          {
            caomeiGuoshi.SetActive(false);
            caomeiHua.SetActive(true);
            lastCheckDay = 0;
          }
          else
          {
            // Encodes the date as month*100+day, so March 5 gives 305. Fruit appears once this
            // passes JIEGUO_DATE_NUM, or passes a nonzero lastCheckDay.
            var today = TimeData.MONTH * 100 + TimeData.DAY;
            if (today > YunyingManager.JIEGUO_DATE_NUM)
            {
              caomeiGuoshi.SetActive(true);
              caomeiHua.SetActive(false);
              lastCheckDay = 0;
            }
            else
            {
              if (lastCheckDay > 0)
              {
                if (today > lastCheckDay)
                {
                  caomeiGuoshi.SetActive(true);
                  caomeiHua.SetActive(false);
                  lastCheckDay = 0;
                }
              }
            }
          }
        }
        else
        {
          // Without a SHEN level, fruit is shown with no date check.
          caomeiGuoshi.SetActive(true);
          caomeiHua.SetActive(false);
        }
        // A JIEDU level of 0 or less poisons the plant: it shows the poison model and hides the
        // harvest button. Otherwise the healthy plant shows.
        if (lvls[YunyingManager.YUNYING_LIST_JIEDU] <= 0)
        {
          hurtHealth = true;
          jieduBtn.SetActive(true);
          caomeiObj.SetActive(false);
          duqiObj.SetActive(true);
          caijiBtn.SetActive(false);
        }
        else
        {
          hurtHealth = false;
          jieduBtn.SetActive(false);
          caomeiObj.SetActive(true);
          duqiObj.SetActive(false);
        }
      }
      diePlantObj.SetActive(false);
      capsuleColl.enabled = true;
    }
  }

  public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
  {
    Init(false);
    base.BeShow(pos, scal, tag, status, isFirstBuild);
    // Moves the trigger capsule up to the object's local height.
    capsuleColl.center = new Vector3(0, this.transform.localPosition.y, 0);
  }

  private void OnTriggerEnter(Collider collider)
  {
    if (collider.tag == GameTag.PLAYER)
    {
      peopleIn = true;
    }
  }

  private void OnTriggerExit(Collider collider)
  {
    if (collider.tag == GameTag.PLAYER)
    {
      peopleIn = false;
    }
  }

  public void StartWajue()
  {
    // Reports hidden task 118, grants 1 exp and starts the background track if nothing is playing.
    // EndWajue finishes the dig 1.5 s later.
    MapStack.GetInstance().HangtaskGet("hideHard", 118 + "");
    StartCoroutine(YunyingManager.GetInstance().AddExp(1));
    YunyingManager.GetInstance().PlayWajueGrass();
    if (!AudioManager.GetInstance().bgAudioSource.isPlaying)
    {
      AudioManager.GetInstance().StartWajueMap();
    }
    StartCoroutine(EndWajue());
    if (InGameMenuData.GetInstance().IfCanOpenMissionAfter(250))
    {
      InGameMenuData.GetInstance().SetShowTasks(true);
    }
  }

  private IEnumerator EndWajue()
  {
    yield return new WaitForSeconds(1.5f);
    caomeiObj.SetActive(false);
    duqiObj.SetActive(false);
    AudioManager.GetInstance().StopWajueMap();
    var index = GetObjGridIndex();
    var gridId = this.parentBuilder.GetIdByIndex(index);
    if (MapStack.GetInstance().answer.ContainsKey(gridId))
    {
      var gridAnswer = MapStack.GetInstance().answer[gridId] as Dictionary<string, object>;
      if (gridAnswer.ContainsKey("ID"))
      {
        var buildingId = gridAnswer["ID"] + "";
        var idParts = buildingId.Split('_');
        // Only IDs with exactly three underscore-separated parts are handled. For "a_b_c", the
        // type is the index of "b" in YUNYING_LIST_NAME.
        if (idParts.Length == 3)
        {
          var type = YunyingManager.YUNYING_LIST_NAME.IndexOf(idParts[1]);
          StartCoroutine(YunyingManager.GetInstance().ModifyBuilding(buildingId, type));
          MapStack.GetInstance().hideHard.IsShow9Blue8(type);
        }
      }
    }
  }

  public void StartCaijiDacaimei()
  {
    if (MapStack.GetInstance().ifOpenWajueMap)
    {
      YunyingManager.GetInstance().StartGetWood(true);
      StartCoroutine(EndCaijiDacaimei());
    }
    else
    {
      // Harvesting needs the dig map to be open.
      GlobalMethod.GetInstance().ShowTipsText(0, "需要完成137任务后解锁");
    }
  }

  private IEnumerator EndCaijiDacaimei()
  {
    yield return new WaitForSeconds(YunyingManager.YUNYING_CAIJIDACAOMEI_TIME);
    // Adds 10 of the harvest item under the "Hide" source.
    HandlePackage.PackItemChange(YunyingManager.YUNYING_CAIJIDACAOMEI_ITEM, 10, "Hide");
    if (MapStack.GetInstance().HangtaskGet("hideHard", 116 + ""))
    {
      if (MapStack.GetInstance().hideHard.ifJiGetVillege2)
      {
        MapStack.GetInstance().hideHard.TaskBrower(17, "完成初始任务(Player3)22后，通过采集植物学习");
      }
    }
    YunyingManager.GetInstance().EndGetWood();
    caomeiGuoshi.SetActive(false);
    // When no fruit count is left, the next fruit date becomes today plus 3 in month*100+day form
    // (305 becomes 308). The count is drawn from 3 to 7, because the integer upper bound of
    // Random.Range is exclusive.
    if (YunyingManager.JIEGUO_COUNT <= 0)
    {
      YunyingManager.JIEGUO_DATE_NUM = TimeData.MONTH * 100 + TimeData.DAY + 3;
      YunyingManager.JIEGUO_COUNT = UnityEngine.Random.Range(3, 8);
    }
    GlobalMethod.GetInstance().ShowTipsText(0, "获得大灰蟾蜍粗制品");
  }

  public void StartJiedu()
  {
    if (MapStack.GetInstance().ifOpenWajueMap)
    {
      StartCoroutine(EndJiedu());
    }
    else
    {
      GlobalMethod.GetInstance().ShowTipsText(0, "需要完成137任务后解锁");
    }
  }

  private IEnumerator EndJiedu()
  {
    // Shows the healthy plant for 2 s, then restores the poison model and sets hurtHealth, so the
    // cure button can reappear in Update.
    jieduBtn.SetActive(false);
    caomeiObj.SetActive(true);
    duqiObj.SetActive(false);
    yield return new WaitForSeconds(2);
    caomeiObj.SetActive(false);
    duqiObj.SetActive(true);
    hurtHealth = true;
    GlobalMethod.GetInstance().ShowTipsText(0, "大灰蟾蜍毒素生效中，需要解毒剂");
  }
}
