using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Task list panel. OpenIndex resets scrolling and fills one row with each map's main task through
/// IndexTaskItem.ShowTask.
/// </summary>
public partial class IndexTask : BaseIndex
{

    public Transform grid;
    public ScrollRect scroRect;
    string prefabObj = "Task/TaskItem";

    public LangTextCls[] langTexts;

    List<IndexTaskItem> items=new List<IndexTaskItem>();

    public override void OpenIndex()
    {
        StartCoroutine("LazySelectTop");
        for (int level = items.Count + 1; level <= StaticData.totalLevels.Length; level++)
        {
            items.Add(Instantiate(Resources.Load(prefabObj) as GameObject, grid).GetComponent<IndexTaskItem>());
        }
        for (int i = 0; i < items.Count; i++)
        {
            items[i].ShowTask(MainTaskOf(i + 1));
        }
    }

    IEnumerator LazySelectTop()
    {
        // y = 959 is the top position of the grid for this layout.
        grid.transform.localPosition = new Vector3(0, 959, 0);
        yield break;
    }


    /// <summary>
    /// The task of surviving on a map, with the map's gold target as its reward.
    /// </summary>
    TaskParam MainTaskOf(int level)
    {
        TaskParam task = new TaskParam();
        task.taskId = level;
        task.level = level;
        task.taskType = TaskType.GetSomeThing;
        task.wp = Wuping.GoldLuobo;
        task.totalNum = StaticData.totalLevels[level - 1].clearNeedScore;
        task.currentNum = Service.Instance.account.totalLevels[0, level];
        task.diff = level;
        task.addGoldRadish = IUp.GetTargetNum(level);
        return task;
    }

    public override void CloseIndex()
    {
        
    }

    public override void ResetLangContext()
    {
        for(int i=0;i<langTexts.Length;i++)
        {
            langTexts[i].text.text=GameManager_Build.GetLocalStr((int)langTexts[i].langKey);
        }
    }
}
