/*
 * Balance-scale trial. BeShow shows the pieces and starts an intro that rocks the beam frame by
 * frame, drops one piece with physics, and then reveals the right button and the entity. Placing
 * an item moves it onto its pan at double scale, hides the opposite button and the entity, and
 * runs the balance check. The check levels the beam and finishes the trial only if firstThing sits
 * on the left pan; otherwise it brings back the left button and has the companion ask for the
 * right item.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 圣杯之试炼[城天之试炼]
/// </summary>
public class SaintTianchengTask : BaseWupi
{

    public GameObject secondWord;
    /// <summary>
    /// firstThing belongs on the left pan and secondThing on the right. Balance is judged only by
    /// firstThing's parent.
    /// </summary>
    public GameObject firstThing,secondThing;
    public GameObject buttonLeft;
    public GameObject buttonRight;
    /// <summary>
    /// The beam is rotated around Z during the intro, and every balance check resets it to zero.
    /// </summary>
    public Transform topTran;
    public Transform leftPan,rightPan;

    private void Start()
    {
    }

    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
        base.BeShow(pos,scal,tag,status,isFirstBuild);
        this.CheckShowThing();
    }

    private void CheckShowThing()
    {
        //先摆放右边物品然后过一会再摆放左边物品
        this.secondWord.SetActive(true);
        this.firstThing.SetActive(true);
        this.secondThing.SetActive(true);

        this.StartCoroutine(this.SayIamClever());
    }

    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER)
        {
            //播放指引
            GlobalManager.GlobaliDialog.GetComponent<GlobalDialog>().ShowDialogText(3);
        }
    }
    private void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER)
        {
            // While a right item is still pending, leaving the area hides the left button that the
            // balance check showed.
            if (rightComeThing)
            {
                this.buttonLeft.SetActive(false);
            }
        }
    }
    public void TianchengPutLeft()
    {
        //让物品自动归纳落下
        this.firstThing.transform.SetParent(leftPan);

        this.firstThing.transform.localPosition = Vector3.zero;
        // The scale is set to exactly 2 relative to the pan, whatever the item's earlier size.
        this.firstThing.transform.localScale = Vector3.one * 2;

        this.firstThing.GetComponent<MachineThing>().enabled = false;
        this.buttonRight.SetActive(false);
        this.entity.SetActive(false);
        // Clearing the pending flag before the check lets it stay cleared, because the check sets
        // it only when firstThing is off the left pan.
        this.rightComeThing = false;
        //再一次检测天秤是否平衡
        StartCoroutine(this.TianchengAutoBanlance());
    }
    public void TianchengPutRight()
    {
        //让物品自动归纳落下
        this.secondThing.transform.SetParent(rightPan);

        this.secondThing.transform.localPosition = Vector3.zero;
        this.secondThing.transform.localScale = Vector3.one * 2;

        this.secondThing.GetComponent<MachineThing>().enabled = false;
        this.buttonLeft.SetActive(false);
        // Unlike the left placement, this leaves rightComeThing as it is; the check that follows
        // decides whether it is set again.
        this.entity.SetActive(false);
        //再一次检测天秤是否平衡
        StartCoroutine(this.TianchengAutoBanlance());
    }
    IEnumerator SayIamClever()
    {
        yield return new WaitForSeconds(1f);
        //原地不动
        this.secondWord.GetComponent<MachineThing>().enabled = false;
        this.buttonRight.GetComponent<MachineThing>().enabled = false;
        this.entity.SetActive(false);
        // 490 frames at 0.5 degrees tilt the beam 245 degrees, and the next loop undoes that. The
        // last loop adds -5 degrees, so the beam ends 5 degrees from where it started. All timing
        // is per frame, so it depends on the frame rate.
        for(int i=0;i<490;i++)
        {
            this.topTran.Rotate(0f,0f,0.5f);
            yield return null;
        }


        for(int i=0;i<490;i++)
        {
            this.topTran.Rotate(0f,0f,-0.5f);
            yield return null;
        }
        //平滑回去
        for (int i = 0; i < 100; i++)
        {
            this.topTran.Rotate(0f, 0f, -0.05f);
            yield return null;
        }
        //落下散件
        this.secondWord.GetComponent<Rigidbody>().isKinematic = false;
        this.buttonRight.GetComponent<MachineThing>().enabled = true;
        yield return new WaitForSeconds(0.5f);
        // The left button stays hidden after the intro. Only a failed balance check shows it.
        this.buttonLeft.SetActive(false);
        this.buttonRight.SetActive(true);//注意这个按钮先落下
        this.entity.SetActive(true);
    }

    /// <summary>
    /// The entity is hidden while the intro runs and after each placement, and shown only when the
    /// intro ends.
    /// </summary>
    public GameObject entity;
    private bool rightComeThing;

    IEnumerator TianchengAutoBanlance()
    {
        // The beam angle is reset before judging, so the scale appears level after any placement.
        this.topTran.localEulerAngles = Vector3.zero;
        if (this.firstThing.transform.parent != this.leftPan)
        {
            this.rightComeThing = true;
            this.buttonLeft.SetActive(true);
            AiFriendPanelController.instance.AiFriendSpeak(GameManager_Build.GetLocalStr((int)LangKey.SaintTianchengNeedRightThing));
        }
        else
        {
            SaintHome.Tiancheng.SetFinished();
        }
        yield return null;
    }
}
