/*
 * Holds the recharge page's close-button animation and three lookup tables of bonus values.
 * CloseBtnAnimation runs as a coroutine over fifteen frames, uses the shared Count field as its
 * step counter, and keeps the close button disabled throughout. ReturnExtraProportion and
 * ReturnExtra take a purchase slot from 0 to 11. ReturnSecondExtra takes a category and a page.
 * Each maps its input through a switch and falls back to a listed value for anything else.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// 处理首冲界面，理解为首冲界面和充值界面的控制器
public partial class IndexRechargeManager : BaseIndex
{
    //再见面部分-----------------------------------------
    private IEnumerator CloseBtnAnimation()
    {
        // The button stays disabled until both loops finish, so the panel cannot close in the
        // middle of the animation.
        CloseBtn.enabled = false;
        // Count is a field shared with the rest of the class, not a local, so anything reading it
        // during the animation sees the current step.
        Count = 0;
        while (Count < 5)
        {
            // yield return 0 waits one frame, so each step is applied on a separate frame.
            yield return 0;
            // Five steps of +0.5 grow the button by 2.5 on each axis, for example from 1 to 3.5.
            CloseBtn.localScale += new Vector3(0.5f, 0.5f, 0.5f);
            Count++;
        }
        // The shrink loop starts at 5 and stops before 15, so it runs 10 times, twice as many as
        // the grow loop.
        Count = 5;
        while (Count < 15)
        {
            yield return 0;
            // Ten steps of -0.25 take back exactly the 2.5 added, so the button ends at the scale
            // it started from: 3.5 back to 1 in the example.
            CloseBtn.localScale -= new Vector3(0.25f, 0.25f, 0.25f);
            Count++;
        }
        
        CloseBtn.enabled = true;
    }
    //购买模块与每个购买按钮对应 ------------------------
    //返回赠送比例 传入购买位置
    int ReturnExtraProportion(int index)
    {
        int p;
        // Slots come in rows of three that share one value: 0 to 2 give 25, 3 to 5 give 40, 6 to 8
        // give 60 and 9 to 11 give 100, so slot 7 returns 60.
        switch (index)
        {
            case 0:
            case 1:
            case 2:
                p = 25;
                break;
            case 3:
            case 4:
            case 5:
                p = 40;
                break;
            case 6:
            case 7:
            case 8:
                p = 60;
                break;
            case 9:
            case 10:
            case 11:
                p = 100;
                break;
            // Any slot outside 0-11, including a negative one, gets the lowest rate, the same as
            // slot 0.
            default:
                p = 25;
                break;
        }
        return p;
    }
    //返回额外赠送的金额
    int ReturnExtra(int index)
    {
        int p;
        // Unlike ReturnExtraProportion, every slot has its own amount, and the amount rises within
        // each row of three: slots 3, 4 and 5 give 70, 450 and 998.
        switch (index)
        {
            case 0:
                p = 6;
                break;
            case 1:
                p = 40;
                break;
            case 2:
                p = 98;
                break;
            case 3:
                p = 70;
                break;
            case 4:
                p = 450;
                break;
            case 5:
                p = 998;
                break;
            case 6:
                p = 232;
                break;
            case 7:
                p = 1498;
                break;
            case 8:
                p = 3098;
                break;
            case 9:
                p = 648;
                break;
            case 10:
                p = 2998;
                break;
            case 11:
                p = 5998;
                break;
            // An out-of-range slot gets 6, the same as slot 0, so a bad index still returns a
            // small valid amount.
            default:
                p = 6;
                break;
        }
        return p;
    }
    //返回另一个额外赠送的金额，但不和首冲相关
    int ReturnSecondExtra(int MenuTypeIndex, int PageIndex)
    {
        int p;
        // The category picks the inner table and the page picks the value: category 2, page 5
        // gives 75, and category 4, page 1 gives 2.
        switch (MenuTypeIndex)
        {
            // 话费
            case 0:
                switch (PageIndex)
                {
                    case 0:
                        p = 20;
                        break;
                    case 1:
                        p = 50;
                        break;
                    case 2:
                        p = 100;
                        break;
                    case 3:
                        p = 200;
                        break;
                    // Any page past 3 gets the page 0 value.
                    default:
                        p = 20;
                        break;
                }
                break;
            // GP
            case 1:
                // This category ignores PageIndex, so every page returns 100.
                p = 100;
                break;
            // 游戏
            case 2:
                // Twelve pages in three groups of four, marked by blank lines: 1 to 9, then 35 to
                // 265, then 199 to 1999.
                switch (PageIndex)
                {
                    case 0:
                        p = 1;
                        break;
                    case 1:
                        p = 3;
                        break;
                    case 2:
                        p = 6;
                        break;
                    case 3:
                        p = 9;
                        break;

                    case 4:
                        p = 35;
                        break;
                    case 5:
                        p = 75;
                        break;
                    case 6:
                        p = 170;
                        break;
                    case 7:
                        p = 265;
                        break;
                    
                    case 8:
                        p = 199;
                        break;
                    case 9:
                        p = 399;
                        break;
                    case 10:
                        p = 999;
                        break;
                    case 11:
                        p = 1999;
                        break;
                    // Every inner default repeats that category's page 0 value, so an unknown page
                    // acts like the first slot.
                    default:
                        p = 1;
                        break;
                }
                break;
            // 冒险
            case 3:
                // Unlike the game table, values here do not rise with the page: page 4 gives 300
                // and page 5 gives 200, while pages 2 and 3 both give 15.
                switch (PageIndex)
                {
                    case 0:
                        p = 40;
                        break;
                    case 1:
                        p = 45;
                        break;
                    case 2:
                        p = 15;
                        break;
                    case 3:
                        p = 15;
                        break;

                    case 4:
                        p = 300;
                        break;
                    case 5:
                        p = 200;
                        break;
                    case 6:
                        p = 60;
                        break;
                    case 7:
                        p = 70;
                        break;

                    case 8:
                        p = 80;
                        break;
                    case 9:
                        p = 90;
                        break;
                    case 10:
                        p = 100;
                        break;
                    case 11:
                        p = 500;
                        break;
                    default:
                        p = 40;
                        break;
                }
                break;
            // 皮肤
            case 4:
                // Page 1's value of 2 is the smallest here, and page 8's 5000 is the largest.
                switch (PageIndex)
                {
                    case 0:
                        p = 20;
                        break;
                    case 1:
                        p = 2;
                        break;
                    case 2:
                        p = 500;
                        break;
                    case 3:
                        p = 300;
                        break;

                    case 4:
                        p = 290;
                        break;
                    case 5:
                        p = 160;
                        break;
                    case 6:
                        p = 900;
                        break;
                    case 7:
                        p = 2000;
                        break;

                    case 8:
                        p = 5000;
                        break;
                    case 9:
                        p = 2000;
                        break;
                    case 10:
                        p = 1800;
                        break;
                    case 11:
                        p = 1500;
                        break;
                    default:
                        p = 20;
                        break;
                }
                break;
            // An unknown category gets 20, the same as category 0, page 0.
            default:
                p = 20;
                break;
        }
        return p;
    }
}
