/*
 * Runs the wolf map tile of the hidden task. Entering the trigger shows the task list only when
 * missions after 100 are allowed and no top UI is open; leaving hides it. StartWajueMap reveals
 * the map paths and plays the hammer sound for 1 s. BeShow shows the dug state directly when the
 * dig map is already open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HideTaskMapObj : BaseWupi
{
  public GameObject before, after;

  private void OnTriggerEnter(Collider collider)
  {
    if (isShow)
    {
      if (collider.tag == GameTag.PLAYER)
      {
        // An open top UI takes precedence, so the task list stays hidden even when missions are
        // allowed.
        if (InGameMenuData.GetInstance().IfCanOpenMissionAfter(100))
        {
          if (UITopStatus.GetInstance().IsOpenUI())
          {
            InGameMenuData.GetInstance().SetShowTasks(false);
          }
          else
          {
            InGameMenuData.GetInstance().SetShowTasks(true);
          }
        }
        else
        {
          InGameMenuData.GetInstance().SetShowTasks(false);
        }
      }
    }
  }

  private void OnTriggerExit(Collider collider)
  {
    if (isShow)
    {
      if (collider.tag == GameTag.PLAYER)
      {
        InGameMenuData.GetInstance().SetShowTasks(false);
      }
    }
  }

  public void StartWajueMap()
  {
    // Shows the "before" model while every path in wolfbianMap is switched on.
    before.SetActive(true);
    after.SetActive(false);
    var paths = MapStack.GetInstance().hideHard.wolfbianMap.paths;
    for (var i = 0; i < paths.Count; i++)
    {
      var path = paths[i];
      path.gameObject.SetActive(true);
    }
    StartCoroutine(EndWajueMap());
    if (!AudioManager.GetInstance().bgAudioSource.isPlaying)
    {
      AudioManager.GetInstance().StartWajueMap();
    }
    AudioManager.GetInstance().PlayChuizi();
    if (InGameMenuData.GetInstance().IfCanOpenMissionAfter(150))
    {
      InGameMenuData.GetInstance().SetShowTasks(true);
    }
  }

  private IEnumerator EndWajueMap()
  {
    yield return new WaitForSeconds(1);
    AudioManager.GetInstance().StopChuizi();
  }

  public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
  {
    // When the dig map is open, it shows the "after" model and turns on every path before the base
    // show.
    if (MapStack.GetInstance().ifOpenWajueMap)
    {
      before.SetActive(false);
      after.SetActive(true);
      var paths = MapStack.GetInstance().hideHard.wolfbianMap.paths;
      for (var i = 0; i < paths.Count; i++)
      {
        var path = paths[i];
        path.gameObject.SetActive(true);
      }
      base.BeShow(pos, scal, tag, status, isFirstBuild);
    }
    else
    {
      base.BeShow(pos, scal, tag, status, isFirstBuild);
    }
  }
}
