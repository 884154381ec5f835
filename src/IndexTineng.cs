/*
 * Lists entries from buildSetting.tinengs. OpenIndex grows a pool of prefab rows until it matches
 * the array length, never shrinking it, then row i is asked to show id i. Rows whose id the player
 * does not own hide themselves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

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
        // Starting at items.Count reuses rows made on earlier opens. For example, with 3 rows and
        // 5 entries, only 2 new rows are created.
        for (int id = items.Count; id < GameManager_Build._instance.buildSetting.tinengs.Length; id++)
        {
            items.Add(Instantiate(Resources.Load(prefabObj) as GameObject, grid).GetComponent<IndexTinengItem>());
        }
        for (int id = 0; id < items.Count; id++)
        {
            items[id].ShowTineng(id);
        }
    }

    IEnumerator LazySelectTop()
    {
        // Puts the grid back at its top position on every open.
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
            langTexts[i].text.text=GameManager_Build.GetLocalStr((int)langTexts[i].langKey);
        }
    }
}
