/*
 * Shows a chest's rewards in up to three item slots and closes the panel once enough of them are
 * collected. OpenBaoxiang stores the chest and fills the slots at once, forced entries first and
 * then extra entries. GetOneWuping counts pickups up to totalMaxNum. OpenBaoxiangAfterAd is
 * another fill that draws three items from PeoplePlayer and groups duplicates.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaoxiangManager : MonoBehaviour
{
    public static BaoxiangManager instance;

    public GameObject totalObj;
    public HandWupingItem[] items;
    int totalNum;
    int totalMaxNum;
    BaoxiangWupi lastBaoxiang;

    bool endLookAd;

    private delegate void BaoxiangDelegate();
    BaoxiangDelegate BaoxiangEvent;

    private void Start()
    {
    }

    private void SuccessWatchLookAd()
    {
    }

    public void CallBackBaoxiang()
    {
        // This refills the slots from lastBaoxiang; the delegate is only tested, never invoked.
        if (BaoxiangEvent != null)
        {
            SuccessOpenBaoxiang();
        }
    }

    private void Update()
    {
    }

    private void Awake()
    {
        instance = this; 
    }

    public void OpenBaoxiang(BaoxiangWupi baoxiangWupi)
    {
        lastBaoxiang = baoxiangWupi;
        //游戏要求不展示广告
        SuccessOpenBaoxiang();
    }

    private void SuccessOpenBaoxiang()
    {
        totalNum = 0;
        totalObj.SetActive(true);
        // The pickup target is 80% of the map total, truncated; a total of 4 gives 3.
        totalMaxNum = (int)(PeoplePlayer.instance.GetMapNum(lastBaoxiang.forceMap) * 0.8f);
        for (int i = 0; i < 3; i++)
        {
            items[i].gameObject.SetActive(false);
            items[i].GetComponent<UI3DRotation>().isAutopan = false;
        }

        List<string> debugStr = new List<string>();

        // forceMap is read here before the null check below, so it must not be null. The count is
        // taken before the loop pops entries, so i < count still covers each original entry.
        int count = lastBaoxiang.forceMap.Count;
        int extraCount = lastBaoxiang.extraItemsCount != null ? lastBaoxiang.extraItemsCount.Count : 0;

        for (int i = 0; i < 3; i++)
        {
            items[i].gameObject.SetActive(true);
            if (lastBaoxiang.forceMap != null && i < count)
            {
                debugStr.Add(lastBaoxiang.forceMap.Peek().Key.ToString());
                items[i].Init(true, lastBaoxiang.forceMap.Pop().Key, 1);
            } else if (lastBaoxiang.extraItemsCount != null && i < count + extraCount) {
                // Slots after the forced ones map onto extra keys 0, 1 and so on: with count 1,
                // slot 1 reads key 0 and slot 2 reads key 1. Each used key is removed so it isn't
                // shown again.
                var extraKey = count - i;
                if (extraKey < 0)
                {
                    extraKey *= -1;
                }

                debugStr.Add(lastBaoxiang.extraItemsCount[extraKey].Count.ToString());
                items[i].Init(true, lastBaoxiang.extraItemsCount[extraKey].Count, 1);
                lastBaoxiang.extraItemsCount.Remove(extraKey);
            } else
            {
                items[i].gameObject.SetActive(false);
            }
        }

        string strJoin = string.Join(",", debugStr);
        print(strJoin);
    }

    private void OpenBaoxiangAfterAd()
    {
        totalNum = 0;
        totalMaxNum = 3;
        totalObj.SetActive(true);
        for (int i = 0; i < 3; i++)
        {
            items[i].gameObject.SetActive(false);
            items[i].GetComponent<UI3DRotation>().isAutopan = false;
        }
        Dictionary<Wuping,int> wupingMap = new Dictionary<Wuping,int>();
        List<string> debugStr = new List<string>();
        
        for(int i = 0; i < 3; i++)
        {
            // Duplicate draws are merged: drawing A, A and B fills two slots, A ×2 and B ×1, and
            // the third slot stays hidden.
            Wuping wuping = PeoplePlayer.instance.GetMaxNumCanFresh();
            if (wupingMap.ContainsKey(wuping))
            {
                wupingMap[wuping]++;
            }
            else
            {
                debugStr.Add(wuping.ToString());
                wupingMap.Add(wuping, 1);
            }
        }

        Dictionary<Wuping, int>.Enumerator dicIterator = wupingMap.GetEnumerator();
	    for (int i = 0; i < 3; i++)
	    {
		    if (dicIterator.MoveNext())
		    {
                items[i].gameObject.SetActive(true);
                items[i].Init(true, dicIterator.Current.Key, dicIterator.Current.Value);
            }
	    }

        string strJoin = string.Join(",", debugStr);
        print(strJoin);
        print("宝箱获得:" + wupingMap);
    }

    public void GetOneWuping()
    {
        totalNum++;
        // The panel closes only when the count equals the target exactly. BaoxiangEvent is cleared
        // first so CallBackBaoxiang won't refill the chest.
        if (totalNum == totalMaxNum)
        {
            BaoxiangEvent = null;
            CloseBaoxiang();
        }
    }

    public void CloseBaoxiang()
    {
        totalObj.SetActive(false);
        if (GameManager.instance.gameUI != null)
        {
            GameManager.instance.gameUI.SetBaoxiangState();
        }
    }
}
