using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Skill catalogue panel; it follows the same open and scroll reset as the other catalogues.
/// </summary>
public partial class IndexTineng : BaseIndex
{

    public Transform grid;
    public ScrollRect scroRect;
    string prefabObj = "Tineng/TinengItem";

    public LangTextCls[] langTexts;

    List<IndexTinengItem> items=new List<IndexTinengItem>();

    public override void OpenIndex()
    {
        StartCoroutine("LazySelectTop");
    }

    IEnumerator LazySelectTop()
    {
        // Same top position of y = 959 as the other list panels.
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
