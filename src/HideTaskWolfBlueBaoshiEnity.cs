/*
 * Shows the action buttons while the player is inside the trigger; collecting the gem destroys the
 * object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class HideTaskWolfBlueBaoshiEnity : MonoBehaviour
{
  public GameObject buttons;

  private void OnTriggerEnter(Collider collider)
  {
    if (collider.tag == GameTag.PLAYER)
    {
      buttons.SetActive(true);
    }
  }

  private void OnTriggerExit(Collider collider)
  {
    if (collider.tag == GameTag.PLAYER)
    {
      buttons.SetActive(false);
    }
  }

  public void GetWolfBlueBaoshi()
  {
    // Praise shows only when the task report returns true, but the object is destroyed either way.
    if (MapStack.GetInstance().HangtaskGet("hideHard", "101"))
    {
      UIPraise.GetInstance().ShowPraise(24, new Vector2(0, 20));
    }
    Destroy(gameObject);
  }
}
