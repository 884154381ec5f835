using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Ghost that speaks, pans the camera to its mouth point, then opens the matching task.
/// </summary>
public class HideTaskGhostEnity : MonoBehaviour
{
  public Transform mousePoint;
  public HideTaskDahanStone dahanStone;

  public void SayWord()
  {
    AudioManager.GetInstance().PlayMusicSound("ghostappear");
    StartCoroutine(EndSayWord());
  }

  private IEnumerator EndSayWord()
  {
    // The 0.6 second wait lets the appear sound lead the camera move.
    yield return new WaitForSeconds(0.6f);
    GlobalMethod.GetInstance().moveCamera.SmoothLookAtOther(mousePoint.position, 6, 0.3f, 0);
    _ = StartCoroutine(GlobalMethod.GetInstance().EndFish(1));
    MapStack.GetInstance().LongLine(156);
    // Task 156 is reported only after its line has played for 4 seconds.
    yield return new WaitForSeconds(4);
    MapStack.GetInstance().HangtaskGet("hideHard", "156");
    MapStack.GetInstance().LongLine(157);
    yield return new WaitForSeconds(3);
    HandlingTask.GetInstance().ShowPipeiTask();
  }
}
