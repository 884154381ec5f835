/*
 * Runs the hidden-task offering stone. When shown, it lights colored hint icons chosen from bag
 * counts and player levels. The offerings recorded in hideTaskDahanStone decide which offering
 * models appear. If any offering is recorded, the stone activates, and after a delay a ghost rises
 * and each offering reports its own task. Entering and leaving the trigger switch between four
 * hint images and hide or re-show the offering models.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class HideTaskDahanStone : BaseWupi
{
  public GameObject wuyaColorObj, dacaomeiColorObj, moguColorObj, fishColorObj, gutouColorObj, tishiImage1, tishiImage2, tishiImage3, tishiImage4;
  public GameObject wuyaGongp, dacaomeiGongp, moguGongp, fishGongp, gutouGongp, gongPStone, dahanGhost;
  /// <summary>
  /// Cached once it turns positive, so later changes to the YUNYING level do not alter which hint
  /// shows.
  /// </summary>
  private int lv;

  private void Init()
  {
    gongPStone.SetActive(false);
    dahanGhost.SetActive(false);
    tishiImage1.SetActive(false);
    tishiImage2.SetActive(false);
    tishiImage3.SetActive(false);
    tishiImage4.SetActive(false);
    wuyaColorObj.SetActive(false);
    dacaomeiColorObj.SetActive(false);
    moguColorObj.SetActive(false);
    fishColorObj.SetActive(false);
    gutouColorObj.SetActive(false);
    var dacaomei = Player.Instance.BagInfo.GetItemCount(YunyingManager.YUNYING_CAIJIDACAOMEI_ITEM);
    var wuya = Player.Instance.attribute.lvS[YunyingManager.YUNYING_LIST_YUNYING];
    var mogu = Player.Instance.attribute.lvS[YunyingManager.YUNYING_LIST_JINHUA];
    var gutou = Player.Instance.BagInfo.GetItemCount(YunyingManager.YUNYING_EQUIP_GUTOU);
    var fish = Player.Instance.attribute.lvS[YunyingManager.YUNYING_LIST_GONGJI];
    // Having any GUTOU item lights all five icons. If not, a JINHUA level above GONGJI lights the
    // first three.
    if (gutou > 0)
    {
      wuyaColorObj.SetActive(true);
      dacaomeiColorObj.SetActive(true);
      moguColorObj.SetActive(true);
      fishColorObj.SetActive(true);
      gutouColorObj.SetActive(true);
    }
    else
    {
      if (mogu > fish)
      {
        wuyaColorObj.SetActive(true);
        dacaomeiColorObj.SetActive(true);
        moguColorObj.SetActive(true);
      }
      else
      {
        // Level bands: 1–2 lights wuya, 3–4 dacaomei, 5–6 depends on the dacaomei count, and 7–8
        // fish. Levels of 0 or above 8 light nothing.
        if (lv <= 0)
        {
          lv = wuya;
        }
        if (lv > 0 && lv <= 2)
        {
          wuyaColorObj.SetActive(true);
        }
        else if (lv > 0 && lv <= 4)
        {
          dacaomeiColorObj.SetActive(true);
        }
        else if (lv > 0 && lv <= 6)
        {
          // For example, a count of 4 lights only mogu, while 3 lights wuya, dacaomei and mogu.
          if (dacaomei % 2 == 0)
          {
            moguColorObj.SetActive(true);
          }
          else
          {
            wuyaColorObj.SetActive(true);
            dacaomeiColorObj.SetActive(true);
            moguColorObj.SetActive(true);
          }
        }
        else if (lv > 0 && lv <= 8)
        {
          fishColorObj.SetActive(true);
        }
      }
    }
  }

  public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
  {
    Init();
    base.BeShow(pos, scal, tag, status, isFirstBuild);
  }

  public void ShowFirstTishi()
  {
    var wuya = Player.Instance.attribute.lvS[YunyingManager.YUNYING_LIST_YUNYING];
    if (wuya > 0)
    {
      wuyaColorObj.SetActive(true);
    }
    // If the ghost is already out, it shows image 2 and places the offerings again. That restarts
    // the ghost sequence when any offering is recorded.
    if (dahanGhost.activeSelf)
    {
      tishiImage1.SetActive(false);
      tishiImage2.SetActive(true);
      tishiImage3.SetActive(false);
      tishiImage4.SetActive(false);
      PutGongpingOnStone();
      return;
    }
    tishiImage1.SetActive(true);
  }

  public void PutGongpingOnStone()
  {
    var data = MapStack.GetInstance().hideHard.hideTaskDahanStone;
    if (data.wuya)
    {
      wuyaGongp.SetActive(true);
    }
    if (data.dacaomei)
    {
      dacaomeiGongp.SetActive(true);
    }
    if (data.mogu)
    {
      moguGongp.SetActive(true);
    }
    if (data.fish)
    {
      fishGongp.SetActive(true);
    }
    if (data.gutou)
    {
      gutouGongp.SetActive(true);
    }
    // With nothing offered, it returns before the stone activates or the coroutine starts.
    if (!data.wuya &&
        !data.dacaomei &&
        !data.mogu &&
        !data.fish &&
        !data.gutou)
    {
      return;
    }
    gongPStone.SetActive(true);
    AudioManager.GetInstance().PlayMusicSound("solveStoneProblem");
    // Always passes type 1, so the wait is 4.6 s. Types 2 and 3 would wait 6.2 s and 8.3 s; any
    // other value does not wait.
    StartCoroutine(EndPutGongping(1));
  }

  private IEnumerator EndPutGongping(int type)
  {
    switch (type)
    {
      case 1:
        yield return new WaitForSeconds(4.6f);
        break;
      case 2:
        yield return new WaitForSeconds(6.2f);
        break;
      case 3:
        yield return new WaitForSeconds(8.3f);
        break;
    }
    dahanGhost.SetActive(true);
    var dahanScript = dahanGhost.GetComponent<BaseDahan>();
    dahanScript.BeShow(dahanGhost.transform.localPosition, 1, GameTag.FRIENDLY_TAG, BaseDahan.STATUS_MOVING, false);
    // Sends the ghost 5 units up, scaled by its move speed. With moveSpeed 2, it rises 10 units.
    dahanScript.SetEndPosition(dahanGhost.transform.localPosition + new Vector3(0, 5, 0) * dahanScript.moveSpeed);
    // Task 155 is reported for every activation; tasks 180–184 are reported for each offering
    // recorded.
    MapStack.GetInstance().HangtaskGet("hideHard", 155 + "");
    var data = MapStack.GetInstance().hideHard.hideTaskDahanStone;
    if (data.wuya)
    {
      MapStack.GetInstance().HangtaskGet("hideHard", 180 + "");
    }
    if (data.dacaomei)
    {
      MapStack.GetInstance().HangtaskGet("hideHard", 181 + "");
    }
    if (data.mogu)
    {
      MapStack.GetInstance().HangtaskGet("hideHard", 182 + "");
    }
    if (data.fish)
    {
      MapStack.GetInstance().HangtaskGet("hideHard", 183 + "");
    }
    if (data.gutou)
    {
      MapStack.GetInstance().HangtaskGet("hideHard", 184 + "");
    }
    tishiImage1.SetActive(false);
    tishiImage2.SetActive(true);
    tishiImage3.SetActive(false);
    tishiImage4.SetActive(false);
  }

  private IEnumerator DahanGhostCome()
  {
    yield return new WaitForSeconds(1.5f);
    MapStack.GetInstance().LongLine(295);
  }

  private void OnTriggerEnter(Collider collider)
  {
    if (collider.tag == GameTag.PLAYER)
    {
      wuyaGongp.SetActive(false);
      dacaomeiGongp.SetActive(false);
      moguGongp.SetActive(false);
      fishGongp.SetActive(false);
      gutouGongp.SetActive(false);
      if (gongPStone.activeSelf)
      {
        tishiImage1.SetActive(false);
        tishiImage2.SetActive(false);
        tishiImage3.SetActive(true);
        tishiImage4.SetActive(false);
        if (!AudioManager.GetInstance().bgAudioSource.isPlaying)
        {
          AudioManager.GetInstance().StartWajueMap();
        }
        StartCoroutine(DahanGhostCome());
        return;
      }
      tishiImage1.SetActive(false);
      tishiImage2.SetActive(false);
      tishiImage3.SetActive(false);
      tishiImage4.SetActive(true);
    }
  }

  private void OnTriggerExit(Collider collider)
  {
    if (collider.tag == GameTag.PLAYER)
    {
      // Leaving does nothing unless the dig map is open. An activated stone reruns
      // PutGongpingOnStone. Otherwise image 1 shows and the recorded offerings reappear without
      // activating the stone.
      if (MapStack.GetInstance().ifOpenWajueMap)
      {
        if (gongPStone.activeSelf)
        {
          tishiImage1.SetActive(false);
          tishiImage2.SetActive(true);
          tishiImage3.SetActive(false);
          tishiImage4.SetActive(false);
          PutGongpingOnStone();
          return;
        }
        tishiImage1.SetActive(true);
        tishiImage2.SetActive(false);
        tishiImage3.SetActive(false);
        tishiImage4.SetActive(false);
        var data = MapStack.GetInstance().hideHard.hideTaskDahanStone;
        if (data.wuya)
        {
          wuyaGongp.SetActive(true);
        }
        if (data.dacaomei)
        {
          dacaomeiGongp.SetActive(true);
        }
        if (data.mogu)
        {
          moguGongp.SetActive(true);
        }
        if (data.fish)
        {
          fishGongp.SetActive(true);
        }
        if (data.gutou)
        {
          gutouGongp.SetActive(true);
        }
      }
    }
  }
}
