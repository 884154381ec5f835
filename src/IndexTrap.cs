/*
 * Trap list that pairs each trap BuildThing with the Wuping array it is shown with. The map and
 * one prefab row per key are built on the first open, and each open hands every row its key and
 * array. Update separately cycles the endTip text through endTipStrs on a repeating 1.5 second
 * loop, but only while tipPlayTime is positive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public partial class IndexTrap : BaseIndex
{

    public Transform grid;
    public ScrollRect scroRect;
    public Text endTip;
    string prefabObj = "Trap/TrapItem";

    public LangTextCls[] langTexts;

    List<IndexTrapItem> items = new List<IndexTrapItem>();

    Dictionary<BuildThing,Wuping[]> trapMap;
    string[] endTipStrs = new string[] { "？", "？？？", "？？？？？？？" };

    /// <summary>
    /// Trace from 1.5: the text stays at its current string down to 1, switches to index 1 below 1,
    /// switches to index 2 below 0.5, and at 0 or less it returns to index 0 and restarts at 1.5.
    /// </summary>
    private void Update()
    {
        if(tipPlayTime>0)
        {
            tipPlayTime -= Time.deltaTime;
            if(tipPlayTime<=0)
            {
                tipCount = 0;
                endTip.text = endTipStrs[tipCount];
                // Resetting to a positive value keeps the countdown running, so the cycle repeats.
                tipPlayTime = 1.5f;
            }
            else
            {
                // Testing the 0.5 threshold first lets a long frame that jumps from above 1 to
                // below 0.5 go straight to index 2.
                if (tipPlayTime < 0.5f && tipCount != 2)
                {
                    tipCount = 2;
                    endTip.text = endTipStrs[tipCount];
                }
                else if (tipPlayTime < 1 && tipCount == 0)
                {
                    tipCount = 1;
                    endTip.text = endTipStrs[tipCount];
                }
            }
        }
    }

    int tipCount = 0;
    /// <summary>
    /// Starts at 0, which keeps the Update animation idle until it is given a positive value.
    /// </summary>
    float tipPlayTime = 0;


    public override void OpenIndex()
    {
        StartCoroutine("LazySelectTop");
        // The map and its rows are built only once, so the row count stays equal to the key count.
        if (trapMap == null)
        {
            trapMap = new Dictionary<BuildThing, Wuping[]>();
            trapMap[BuildThing.Net_trap] = new Wuping[] { Wuping.BirdObject, Wuping.SanjiBirdObj, Wuping.HainiaoObj };
            trapMap[BuildThing.Square_trap] = new Wuping[] { Wuping.TuziObj, Wuping.LaoshuObj, Wuping.SongshuObj };
            trapMap[BuildThing.deepwater_steal_seed_trap] = new Wuping[] { Wuping.YeyaObj };
            trapMap[BuildThing.Huoshao_hole] = new Wuping[] { Wuping.PigObj, Wuping.WolfObj, Wuping.LiegouObj };
            trapMap[BuildThing.Fire_Pit] = new Wuping[] { Wuping.BearObj };
            trapMap[BuildThing.Dream_stone] = new Wuping[] { Wuping.DeerObj };
            foreach (BuildThing bt in trapMap.Keys)
            {
                items.Add(Instantiate(Resources.Load(prefabObj) as GameObject, grid).GetComponent<IndexTrapItem>());
            }
        }
        int n = 0;
        // Row n receives the nth key in the dictionary's enumeration order.
        foreach (KeyValuePair<BuildThing, Wuping[]> trap in trapMap)
        {
            items[n++].ShowTrap(trap.Key, trap.Value);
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
