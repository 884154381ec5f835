/*
 * Shop panel over a fixed array of IndexShopItem entries. Opening only resets the scroll position.
 * Closing passes every non-gold entry to itemBigShow.SetHasBuyState, and a language change
 * refreshes the text of every non-gold entry. Gold entries are skipped in both loops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class IndexShop : BaseIndex
{

    public Transform grid;
    public ScrollRect scroRect;

    public LangTextCls[] langTexts;

    List<IndexTaskItem> items = new List<IndexTaskItem>();

    public IndexShopItem[] shopItems;

    public override void OpenIndex()
    {
        // StartCoroutine runs the body up to its first yield at once, so the grid position is set
        // during this call.
        StartCoroutine("LazySelectTop");
    }

    IEnumerator LazySelectTop()
    {
        grid.transform.localPosition = new Vector3(0, 959, 0);
        yield break;
    }


    public override void CloseIndex()
    {
        // A null or empty array returns early.
        if (shopItems == null || shopItems.Length <= 0)
        {
            return;
        }
        for (int m = 0; m < shopItems.Length; m++)
        {
            if (shopItems[m].itemType != ShopItemType.gold)
            {
                GameManager_Build._instance.indexMgr.itemBigShow.SetHasBuyState(shopItems[m]);
            }
        }
    }

    public override void ResetLangContext()
    {
        if (shopItems == null || shopItems.Length <= 0)
        {
            return;
        }
        for (int m = 0; m < shopItems.Length; m++)
        {
            if (shopItems[m].itemType != ShopItemType.gold)
            {
                shopItems[m].ResetLangContext();
            }
        }
    }
}
