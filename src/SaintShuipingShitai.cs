/*
 * Puzzle stone for the ice trial. It recomputes its slots once at start, and again whenever a
 * "bingjing"-tagged collider enters or leaves, as long as the trial is unfinished. The global
 * placed-crystal count decides which of the four slot sprites turn opaque; the rest return to an
 * alpha stored in PlayerPrefs. When all four are filled, the sword lights, the cutscene plays and
 * the trial is marked finished. From then on, the guarded trigger handlers in this and the related
 * trial scripts stop reacting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 圣杯解谜(冰之试炼解谜)——解谜石
/// </summary>
public class SaintShuipingShitai : MonoBehaviour
{
    /// <summary>
    /// The loop indexes slots 0 to 3, so this array needs at least four entries.
    /// </summary>
    public SpriteRenderer[] bingjings;
    public SpriteRenderer stoneSword;
    public GameObject buttons;
    public HideTaskSaintGongEnd gongEnd;
    private void Start()
    {
        this.Init();
    }
    private void Init()
    {
        this.PutTheShuipingShitai();
    }
    private void OnTriggerEnter(Collider collider)
    {
        if (!GlobalVariable.task20or21IsFinish)
        {
            if (collider.gameObject.tag == "bingjing")
            {
                this.PutTheShuipingShitai();
                
            }
        }
    }
    private void OnTriggerExit(Collider collider)
    {
        if(!GlobalVariable.task20or21IsFinish)
        {
            if (collider.gameObject.tag == "bingjing")
            {
                 this.PutTheShuipingShitai();
            }
        }
    }

    public void PutTheShuipingShitai()
    {
 
        int filledSlots = 0;
        //检测四颗冰晶
        for(int i=0;i<4;i++)
        {
            // Slot i counts as filled when more than i crystals have been placed. A count of 3
            // fills slots 0, 1 and 2 and leaves slot 3 translucent; a count above four still fills
            // only four.
            if (GlobalVariable.yishangBingji > i)
            {
                filledSlots++;
                StartCoroutine(this.EndPutBingjing(i));

            }else
            {
                // The alpha comes from a PlayerPrefs float. GetFloat returns 0 when the key is
                // absent, which would make unfilled slots fully transparent.
                this.bingjings[i].color = new Color(1,1,1,PlayerPrefs.GetFloat("HideTaskStoneShitaiStoneFloat"));   //restore
            }
        }
        //检测是否有四个解谜石都对了
        if (filledSlots == 4)
        {
            StartCoroutine(this.EndPutSword());
        }else
        {
            this.stoneSword.color = new Color(1,1,1,PlayerPrefs.GetFloat("HideTaskStoneShitaiStoneFloat"));   //restore
        }



        
    }

    IEnumerator EndPutBingjing(int i)
    {
        // The tower animation only replays when the slot is still translucent, so it is not
        // restarted once that slot is fully lit.
        if (this.bingjings[i].color.a<1f)
        {
            //动态按钮是否退回地下
            this.buttons.GetComponent<Animator>().Play("DynamiceTowerUnderGround",0,0);
        }
        this.bingjings[i].color = new Color(1,1,1,1f);
        // StartCoroutine runs the body up to this first yield right away, so the slot is lit
        // before the loop moves on.
        yield return null;
    }
    IEnumerator EndPutSword()
    {
        this.stoneSword.color = new Color(1,1,1,1f);//出剑
        this.buttons.GetComponent<Animator>().Play("DynamiceTowerUnderGround",0,0);

        //核心--达到要求时，触发收尾工作
        this.gongEnd.SwitchCutscene(true); //播放动画
        // Setting this flag makes every handler guarded by it stop reacting, including this
        // stone's own triggers.
        GlobalVariable.task20or21IsFinish = true;
        SaintHome.Shuiping.SetFinished();

        yield return null;
    }
}
