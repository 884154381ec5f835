/*
 * Heavenly-evil trial with three right and three wrong hole slots. Each time the player fills a
 * slot, CheckTaskIfFinish runs. When all three right holes are filled, the trial is marked
 * finished and the companion speaks. Otherwise, once wrong hole 0 is filled together with a right
 * hole, further holes are filled automatically. Separately, while startShowTu is set, Update swaps
 * the hint sprite every four seconds to match the transfer point nearest right hole 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 圣杯之试炼[天邪之试炼] 
/// </summary>
public class SaintTianxieTask : BaseWupi
{
    
    /// <summary>
    /// CheckTaskIfFinish indexes entries 0 to 2, so each array needs three slots.
    /// </summary>
    public SaintTianxieDugouEnity[] wrongHoles;
    public SaintTianxieDugouEnity[] rightHoles;
    public SpriteRenderer tuRender;//有光照射控制
    
    bool startShowTu;
    float showTuTime;

    void Start()
    {
        this.showTuTime = 0f;
    }
    private void Update()
    {
        if(this.startShowTu)
        {
            this.showTuTime+=Time.deltaTime;
            // Every four seconds the counter returns to zero and the hint sprite is refreshed.
            if(this.showTuTime>=4f)
            {
                this.showTuTime=0f;
                //动态显示真实地点
                //自动计算最近的传送点
                Vector3 fitPos = new Vector3(0,0,0);
                int numNearPos = 0;
                // This finds the closest of the first seven transfer points to right hole 0. Index
                // 0 seeds the best position, and later points replace it only when strictly
                // nearer, so ties keep the earlier index. For example, distances 30, 12, 20 and 8
                // pick index 3.
                for (int i = 0; i < 7; i++)
                {
                    Vector3 toTargetPos = GlobalVariable.allTransferEnityName[ConfigPoint.allTransferMin[i]].transform.position;
                    float len = Vector3.Distance(toTargetPos,this.rightHoles[0].gameObject.transform.position);//地下洞穴本
                    if(i==0)
                    {
                        fitPos = toTargetPos;
                        continue;
                    }
                    if(len < Vector3.Distance(fitPos,this.rightHoles[0].transform.position))
                    {
                        numNearPos = i;
                        fitPos = toTargetPos;
                    }
                }
                // The sprite name is taken from chatMin at the chosen index, so that array must
                // line up with allTransferMin for the first seven entries.
                this.tuRender.sprite = Resources.Load<Sprite>($"Sprites/Handbook/{ConfigPoint.chatMin[numNearPos]}");
            }
        }
    }

    IEnumerator LazyLoadDugou()
    {
        yield return new WaitForSeconds(1.6f/6);
    }
    //核心----检测大坑小坑是否都达成
    public void CheckTaskIfFinish()
    {
        // Completion needs all three right holes filled, whatever state the wrong holes are in.
        if (rightHoles[0].GetDugouStatus() && rightHoles[1].GetDugouStatus() && rightHoles[2].GetDugouStatus())
        {
            GlobalVariable.task13or14IsFinish = true;
            SaintHome.Tianxie.SetFinished();
            AiFriendPanelController.instance.AiFriendSpeak(GameManager_Build.GetLocalStr((int)LangKey.SaintTianxieFinish));
        }else
        {
            // Filling wrong hole 0 then right hole 0 also fills wrong holes 1 and 2. Each branch
            // returns, so at most one branch runs per call.
            if(rightHoles[0].GetDugouStatus()&&wrongHoles[0].GetDugouStatus())
            {
                Debug.Log("判断第一个坑");
                if (!wrongHoles[1].GetDugouStatus())
                {
                    wrongHoles[1].SetDugouStatus(this,true);
                    Debug.Log("保底B");
                }
                if(!wrongHoles[2].GetDugouStatus())
                {
                    wrongHoles[2].SetDugouStatus(this,true);
                    Debug.Log("保底C");
                }

                return;
            }
            // This is reached only if the first branch did not match. With right hole 1 and wrong
            // hole 0 filled, wrong hole 2 is filled unless right hole 2 already is, and the
            // wrong-hole-0 call sets a state that is already true.
            if(rightHoles[1].GetDugouStatus()&&wrongHoles[0].GetDugouStatus())//除去了第一坑的矛盾第二协调和第三协调
            {
                Debug.Log("判断第二个坑");
                if (!rightHoles[0].GetDugouStatus())
                {
                    wrongHoles[0].SetDugouStatus(this,true);
                    Debug.Log("保底A");
                }

                if(!rightHoles[2].GetDugouStatus())
                {
                    wrongHoles[2].SetDugouStatus(this,true);
                    Debug.Log("保底C");
                } 
                return;
            } 
            // This mirrors the branch above for right hole 2, filling wrong hole 1 unless right
            // hole 1 is already filled.
            if(rightHoles[2].GetDugouStatus()&&wrongHoles[0].GetDugouStatus())
            {
                Debug.Log("判断第三个坑");
                if(!rightHoles[0].GetDugouStatus())
                {
                    wrongHoles[0].SetDugouStatus(this,true);
                    Debug.Log("保底A");
                }
                if(!rightHoles[1].GetDugouStatus())
                {
                    wrongHoles[1].SetDugouStatus(this,true);
                    Debug.Log("保底B");
                } 
                return; 
            }
        }
    }
}
