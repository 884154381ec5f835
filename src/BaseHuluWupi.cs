/*
 * Runs one gourd in the gem task: its trigger places a gem while the global phase
 * huluBaoshiGetState is 0 and shakes the gem back out while it is 1. When the carrier arrives
 * holding the matching gem, PutBaoshiOn takes the gem from the hand, saves status 1 and shows it
 * in the gourd. A shake plays the scale tween forward, reverses it one tween duration later, flips
 * the eye and then calls ExtraHuluEndShake. SuccessGetHulu then saves status 2 and, after one more
 * tween duration, hides the gem and shows the eye. Per-end progress is kept in the shared array
 * huluBaoshiState, and subclasses change the put, end-shake and TryDoing steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 葫芦类别
/// </summary>
public enum HuluType {
    SHENGFEN = 0,
    GUAIBAO = 1,
    LUHUA = 2,
    MOHUA = 3,
    TEXIAO = 4,
    NINGCHAN = 5,
    CIJIXIANJING = 6,
    HUDIETI = 7,
    CHASHI = 8
}

public class BaseHuluWupi : BaseWupi {
    //宝石的属性
    public HuluBaoshiEnity baoshiEnity;
    //葫芦独立存在
    public Transform huluObj;
    //葫芦眼球
    public GameObject huluEye;
    //该物品属于第几个关卡
    public int myEnd;
    //缩放动画
    public TweenScale huluScale;
    //旋转动画
    public TweenRotation huluRotation;
    //葫芦的种类
    public HuluType huluType;

    #region 基本触发函数

    /// <summary>
    /// Subclasses call this from their own OnTriggerEnter. It acts only on gourds that the player's
    /// current end controls.
    /// </summary>
    protected void BaseTriggerEnter(Collider collider) {
        if (!IsControlObj()) return;

        if (HideTaskController.huluBaoshiGetState == 0) {
            if (collider.transform.gameObject.Equals(DpsController.GetInstance().GetDanglingDps().gameObject)) {
                SFSCodec.DebugDog("已经撞到 ");
                // wpInfo stays null when no item is held, so the checks below are skipped.
                WupiTypeInfo wpInfo = DpsController.mywps ? DpsController.mywps.GetComponent<WupiTypeInfo>() : null;
                if (wpInfo) {
                    if (wpInfo.baoshiEnity != null) {
                        SFSCodec.DebugDog("舀到了 ");

                        // This is a substring match: the carried gem's huluName is used as stored,
                        // while this gourd's huluName is first run through localization.
                        if (wpInfo.baoshiEnity.huluName.Contains(LangManager.instance.GetContent(baoshiEnity.huluName))) {
                            button.enabled = false;
                            PutBaoshiOn();
                        } else {
                            AiFriendPanelController.instance.AddText(LangManager.instance.GetContent("task_state_5"));
                            // Sends the carrier back to the root spot that Init recorded. That
                            // entry must already exist, or the dictionary indexer throws.
                            DpsController.GetInstance().InitDpsPos(dRootPos[DpsController.mydps2.name]);
                        }
                    }
                }
            }
        } else if (HideTaskController.huluBaoshiGetState == 1) {
            // In phase 1, any collider starts a shake, not only the carrier.
            ShakeTheHulu();
        }
    }
    #endregion

    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild) {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        Init(status);
    }

    private void Init(int status) {
        // Makes the player object the carrier and stores its root local position under its name.
        // BaseTriggerEnter and BlueHulu later return it to this position.
        DpsController.mydps2 = PeoplePlayer.instance.gameObject;
        dRootPos[DpsController.mydps2.name] = DpsController.mydps2.transform.localPosition;
        baoshiEnity.Init(myEnd, this);
        if (IsControlObj() && status >= 1) {
            // The place keeps 1 once the gem is put in and 2 once it is shaken out.
            HideTaskController.huluBaoshiGetState = 1;
            // Status 2 marks this end's gem as taken. Status 1 leaves it at 0, so the gourd can
            // still be shaken.
            HideTaskController.huluBaoshiState[myEnd] = status == 2 ? 1 : 0;
            // The gem object shows only for status 1, because at status 2 it has already been
            // shaken out.
            PutOnOrNot(status == 1);
            RefreshGongjuBaoshi();
        }
        if (IsControlObj()) {
            // In phase 0 the gourd body stays hidden and the guide arrow shows above its spot.
            if (HideTaskController.huluBaoshiGetState == 0) {
                AiFriendPanelController.instance.AiFriendSpeak(LangManager.instance.GetContent("task_state_3"));
                guideArrow.SetActive(true);
                huluObj.gameObject.SetActive(false);
                ArrowShowFunc();
            } else if (HideTaskController.huluBaoshiGetState == 1) {
                // Once a gem is in, the trigger button stays off.
                button.enabled = false;
                huluObj.gameObject.SetActive(true);
            }
        }
    }

    #region 放置宝石

    /// <summary>
    /// 主控与其他穿山甲齐心协力
    /// </summary>
    public void PutBaoshiOn()
    {
        // Takes one gem of the needed type from the hand, moves the global phase to 1 and saves
        // status 1. The put hook then runs, and by default it shows the gem.
        BesideSelectPanel.instance.SuccessToDo();
        HandWupingManager.instance.RemoveHandThing(baoshiEnity.needBaoshiType, 1);
        HideTaskController.huluBaoshiGetState = 1;
        PlaceManager.instance.AddChangeObj(nameTag, 1, wpType);
        ExtraHuluPutOne();
    }
    #endregion

    #region 摇动葫芦

    /// <summary>
    /// 当主控穿山甲抵达葫芦时所有穿山甲摇动葫芦
    /// </summary>
    public void ShakeTheHulu()
    {
        // A gourd whose gem is already taken, or being shaken out, ignores further shakes.
        if (HideTaskController.huluBaoshiState[myEnd] == 1)
        {
            return;
        }
        // The flag is set before the tween, so triggers that arrive during the animation return
        // early.
        HideTaskController.huluBaoshiState[myEnd] = 1;
        huluScale.PlayForward();
        StartCoroutine(EndShakeTheHulu());
    }

    IEnumerator EndShakeTheHulu()
    {
        // Waits one forward run of the tween before reversing it.
        yield return new WaitForSeconds(huluScale.duration);
        huluScale.PlayReverse();
        // A y scale of -1 flips the eye upside down.
        huluEye.transform.localScale = new Vector3(1, -1, 1);
        ExtraHuluEndShake();
    }

    protected void SuccessGetHulu() {
        // Saves status 2, so that Init restores this gourd as emptied next time.
        HideTaskController.huluBaoshiState[myEnd] = 1;
        PlaceManager.instance.AddChangeObj(nameTag, 2, wpType);
        StartCoroutine(EndSuccessGetHulu());
        StartCoroutine(VibationController.GetInstance().ShakeTypeIOS());
    }

    IEnumerator EndSuccessGetHulu() {
        if (MiguoUploadMenu.instance) {
            // Appends the enum's name, for example "&huluWupType=LUHUA" for type 2.
            MiguoUploadMenu.instance.sengEmailContent += "&huluWupType=" + huluType;
			MiguoUploadMenu.instance.SeatSendEmail();
        }
        // After one tween duration the gem hides and the eye shows, because this end's state is
        // now 1.
        yield return new WaitForSeconds(huluScale.duration);

        BaoshiGetControll();
        RefreshGongjuBaoshi();
    }
    #endregion

    #region 各个类型区分

    //放入一个宝石后的额外操作，各个葫芦另有不同
    public virtual void ExtraHuluPutOne() {
        PutOnOrNot(true);
    }

    //摇动葫芦结束后的操作，各个葫芦另有不同
    public virtual void ExtraHuluEndShake() {
        // Tilts the gourd by 2 degrees about z. Overrides that call the base still reach
        // SuccessGetHulu.
        huluObj.Rotate(new Vector3(0, 0, -2));
        SuccessGetHulu();
    }

    //外部去触发葫芦行为
    public virtual void TryDoing() {
    }
    #endregion

    public int audioIndex;

    /// <summary>
    /// The gourd's animator, and the volume its sounds play at.
    /// </summary>
    public Animator huluAnim;

    public float nowVolume = 1f;

    protected void SetAnimationWithKey(string key)
    {
        huluAnim.SetTrigger(key);
    }
    public GameObject greenButton;
    public bool peopleNearBaoshi;
    public Collider button;
    public GameObject guideArrow;
    /// <summary>
    /// Root local positions, keyed by the carrier object's name.
    /// </summary>
    public Dictionary<string, Vector3> dRootPos = new Dictionary<string, Vector3>();

    /// <summary>
    /// A gourd of end 0 is controlled from every end, any other only from the player's end.
    /// </summary>
    protected bool IsControlObj()
    {
        // For example, with showEnd 3, gourds of end 0 and end 3 respond and all others ignore
        // triggers.
        return myEnd == 0 || myEnd == PlayerManager.instance.showEnd;
    }

    private void ArrowShowFunc()
    {
        // Places the arrow 1 world unit above the gourd.
        guideArrow.transform.position = transform.position + new Vector3(0f, 1f, 0f);
    }

    public void PutOnOrNot(bool on)
    {
        baoshiEnity.baoshiObj.SetActive(on);
    }

    private void BaoshiGetControll()
    {
        baoshiEnity.baoshiObj.SetActive(false);
    }

    /// <summary>
    /// The eye shows while the gem of this gourd's end is taken.
    /// </summary>
    private void RefreshGongjuBaoshi()
    {
        huluEye.SetActive(HideTaskController.huluBaoshiState[myEnd] == 1);
    }
}
