/*
 * One hole slot of the heavenly-evil trial. SetDugouStatus lets the task set the slot directly,
 * showing either the hole or the button. When the player enters an empty slot while trial 13/14 is
 * unfinished, the hole is filled and the parent task is asked to check completion.
 */
using UnityEngine;

/// <summary>
/// 圣杯之试炼[天邪之试炼]
/// </summary>
public class SaintTianxieDugouEnity : MonoBehaviour
{
    //部件
    public GameObject dugou;
    public GameObject button;

    //共享变量
    SaintTianxieTask tianxieTask;
    /// <summary>
    /// This becomes true once the hole is filled. It keeps repeated trigger entries from filling
    /// the hole again.
    /// </summary>
    bool dugouShow;
   
    /// <summary>
    /// The task uses this to fill slots directly. It does not run the completion check, so the task
    /// can call it from inside that check without recursing.
    /// </summary>
    public void SetDugouStatus(SaintTianxieTask task, bool ifShow)
    {
        this.tianxieTask = task;
        this.dugouShow = ifShow;

        this.CheckStatus();
    }

    private void CheckStatus()
    {
        if (this.dugouShow)
        {
            this.dugou.transform.gameObject.SetActive(true);
            this.button.transform.gameObject.SetActive(false);
        }else
        {
            this.dugou.transform.gameObject.SetActive(false);
            this.button.transform.gameObject.SetActive(true);
        }
    }
    private void OnTriggerEnter(Collider collider)
    {
        if(!GlobalVariable.task13or14IsFinish)
        {
            if (collider.gameObject.tag == GameTag.PLAYER)
            {
                //排除重复检测错误
                if(!this.dugouShow)
                {
                    this.PutTheDugou();

                }

            }
        }
    }
    private void OnTriggerExit(Collider collider)
    {
    }
    public void PutTheDugou()
    {
        //部件
        this.dugou.transform.gameObject.SetActive(true);
        this.button.transform.gameObject.SetActive(false);
        this.dugouShow = true;

        //检测是不是正确
        
        this.transform.parent.GetComponent<SaintTianxieTask>().CheckTaskIfFinish();
    }

    public bool GetDugouStatus()
    {
        return dugouShow;
    }
}
