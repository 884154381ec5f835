/*
 * Opens the conversation panel with a gathering tip when the player enters, but only if the wuya,
 * dacaomei, mogu or fish offering is recorded.
 */
using UnityEngine;

public class HideTaskStoneGong : BaseWupi
{
  public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
  {
    base.BeShow(pos, scal, tag, status, isFirstBuild);
  }

  private void OnTriggerEnter(Collider collider)
  {
    if (collider.tag == GameTag.PLAYER)
    {
      var data = MapStack.GetInstance().hideHard.hideTaskDahanStone;
      // Unlike the offering stone, gutou is not counted here, so a gutou-only record opens
      // nothing.
      if (!data.wuya &&
          !data.dacaomei &&
          !data.mogu &&
          !data.fish)
      {
        return;
      }
      UIWajueTaskQuestion.GetInstance().isConversationMode = true;
      UIWajueTaskQuestion.GetInstance().OpenPanel();
      GlobalMethod.GetInstance().ShowTipsText(20, "先前往场景其他位置采集材料，然后将材料放于石像上方，完成选择");
    }
  }
}
