/*
 * Lists every BuildThing enum value, one pooled prefab row each. The rows are created on the first
 * open, and every open redraws them, which lets each row decide whether to show itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class IndexTool : BaseIndex
{

    public Transform grid;
    public ScrollRect scroRect;
    string prefabObj = "Tool/ToolItem";

    public LangTextCls[] langTexts;

    List<IndexToolItem> items = new List<IndexToolItem>();

    BuildThing[] btList;

    public override void OpenIndex()
    {
        StartCoroutine("LazySelectTop");
        // btList is null only before the first open, so the rows are created once and later opens
        // reuse them.
        if (btList == null)
        {
            // Enum.GetValues returns the values ordered by their underlying numbers, which fixes
            // the row order.
            btList = (BuildThing[])System.Enum.GetValues(typeof(BuildThing));
            for (int i = 0; i < btList.Length; i++)
            {
                items.Add(Instantiate(Resources.Load(prefabObj) as GameObject, grid).GetComponent<IndexToolItem>());
            }
        }
        for (int i = 0; i < btList.Length; i++)
        {
            // items and btList have the same length because the rows were made in the same pass.
            items[i].ShowTool(btList[i]);
        }

    }

    IEnumerator LazySelectTop()
    {
        grid.transform.localPosition = new Vector3(0, 959, 0);
        yield break;
    }


    public override void CloseIndex()
    {

    }

    public override void ResetLangContext()
    {
        for (int i = 0; i < langTexts.Length; i++)
        {
            langTexts[i].text.text = GameManager_Build.GetLocalStr((int)langTexts[i].langKey);
        }
    
    }
}
