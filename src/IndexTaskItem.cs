using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the task list; the row keeps the TaskParam it was last shown with.
/// </summary>
public class IndexTaskItem : MonoBehaviour
{

    public Image sceneIcon;
    public Text finishTime;
    public TaskBigItem bigItem;
    TaskParam myParam;

    /// <summary>
    /// 显示任务到列表中
    /// </summary>
    /// <param name="taskParam"></param>
    public void ShowTask(TaskParam taskParam)
    {
        myParam = taskParam;
        int starTotal = taskParam.StarTotalNum();
        int starOpen = taskParam.OpenStarNum();

        // level must be a valid index into sceneParam, or this line throws.
        sceneIcon.sprite = GameManager_Build._instance.buildSetting.sceneParam[taskParam.level].icon;
        // A finishTime of 0 or less means no deadline: string 130 is shown and the big item is told
        // there is no time.
        if(taskParam.finishTime>0)
        {
            finishTime.text = TimeManager.ShowTaskItemText(taskParam.finishTime);
            bigItem.isHasTime = true;
        }
        else
        {
            finishTime.text = GameManager_Build.GetLocalStr(130);
            bigItem.isHasTime = false;
        }
       
        // Resizes to the new sprite, so it must follow the sprite assignment.
        sceneIcon.SetNativeSize();
        bigItem.ShowItem(taskParam);
    }

    public void ShowTaskText()
    {
        bigItem.numText.text = "";
    }
}
