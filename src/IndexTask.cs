using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Task list panel. OpenIndex only resets scrolling; the rows are filled elsewhere through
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
    }

    IEnumerator LazySelectTop()
    {
        // y = 959 is the top position of the grid for this layout.
        grid.transform.localPosition = new Vector3(0, 959, 0);
        yield break;
    }


    public override void CloseIndex()
    {
        
    }

    public override void ResetLangContext()
    {
        for(int i=0;i<langTexts.Length;i++)
        {
            langTexts[i].myText.text=GameManager_Build.GetLocalStr(langTexts[i].strIndex);
        }
    }
}
