/*
 * Moves a helper object about 1 unit ahead of the player in z, 1.5 s after it starts. It then
 * loops forever: it waits 0.5 s, slides back toward its starting local z at 8 units per second,
 * and 1.5 s later checks the building-104 snapshot. The loop restarts itself through StartMoveNow,
 * so each cycle takes 2 s while the object is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HideTaskDibaotianxingLajiaoPlayer : MonoBehaviour
{
  private Vector3 targetVect;
  private bool startMove;
  private bool endMove;

  private void Start()
  {
    targetVect = transform.localPosition;
    _ = StartCoroutine(StartBrokenNow());
  }

  private void Update()
  {
    // Both flags must be set to move. When z reaches the target, endMove clears, and startMove
    // clears on the next frame.
    if (startMove)
    {
      if (endMove)
      {
        if (transform.localPosition.z > targetVect.z)
        {
          // Moves the world position, while the stop test compares local z against the local
          // start.
          transform.position -= new Vector3(0, 0, 8f) * Time.deltaTime;
        }
        else
        {
          endMove = false;
        }
      }
      else
      {
        startMove = false;
      }
    }
  }

  private IEnumerator StartBrokenNow()
  {
    yield return new WaitForSeconds(1.5f);
    var pos = PeoplePlayer.instance.transform.position;
    pos += new Vector3(0, 0, 1f);
    transform.position = pos;
    _ = StartCoroutine(StartMoveNow());
  }

  private IEnumerator StartMoveNow()
  {
    yield return new WaitForSeconds(0.5f);
    startMove = true;
    endMove = true;
    yield return new WaitForSeconds(1.5f);
    if (MapStack.GetInstance().answer.ContainsKey(GameTag.BUILDING))
    {
      var build = MapStack.GetInstance().answer[GameTag.BUILDING] as Dictionary<string, object>;
      if (build.ContainsKey(GameTag.BUILDING_104))
      {
        var building104 = build[GameTag.BUILDING_104] as Dictionary<string, object>;
        if (building104.ContainsKey(GameTag.LIST))
        {
          var items = building104[GameTag.LIST] as List<object>;
          // Scans building 104's list for the grid entry at index "3_2".
          for (var i = 0; i < items.Count; i++)
          {
            var item = items[i] as Dictionary<string, object>;
            if (item.ContainsKey(GameTag.INDEX))
            {
              var itemIndex = item[GameTag.INDEX] + "";
              if (itemIndex == "3_2")
              {
                if (item.ContainsKey("ID"))
                {
                  var itemId = item["ID"] + "";
                  if (itemId == "104_1")
                  {
                    var gridScripts = MapStack.GetInstance().hideHard.GetGridScriptByJsonSnapShot(item);
                    // Hides the alpha effect of grid 3_2 if it holds 104_1; gridScripts must hold at least
                    // one entry.
                    gridScripts[0].originalAlphaEffectObj.SetActive(false);
                  }
                }
              }
            }
          }
        }
      }
    }
    endMove = false;
    // Starts the next cycle.
    _ = StartCoroutine(StartMoveNow());
  }
}
