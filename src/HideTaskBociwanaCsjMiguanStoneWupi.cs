/*
 * Runs the stone-box task: two child objects, found by name under csjMiguanEnterObj, must both
 * enter this item's trigger. In state 0 the item floats and shakes. Update polls about every 0.25
 * s, while no carrier is moving, and reports both-in (state 4) or a guide prompt (state 2) by
 * showing the balloon. ClickBtnOpenTheWall needs both objects in; it then saves state 1, removes
 * the two carriers and starts a coroutine that keeps steering the two objects toward a
 * must-target. The same state 1 restarts that coroutine in BeShow.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 船三夹，米馆，石头
/// </summary>
public class HideTaskBociwanaCsjMiguanStoneWupi : BaseWupi {

    private Transform csjTran, miguanTran;
    private bool peopleTriggerStone;

    public GameObject csjMiguanEnterObj, stoneBox, stoneInObj, hideTaskOpenWallObj;
    private bool csjInBox, miguanInBox;
    private float checkTime;

    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild) {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        // These child names must exist, or the box checks never match.
        csjTran = csjMiguanEnterObj.transform.Find("bociwanaChuansanjiaA1_0");
        miguanTran = csjMiguanEnterObj.transform.Find("bociwanaSeaMiguanA1_1");

        if (HideTaskController.bociwanaCsjMiguanStoneState == 0) {
            FloatAndShakeAnimator anim = gameObject.AddComponent<FloatAndShakeAnimator>();
            anim.defaultPosy = transform.position.y;
            anim.defaultAngleZ = transform.localRotation.z;
            anim.speed = 0.75f;
            // If map cell (-11, 8) is white, fixed amounts are used. Otherwise the amounts come
            // from dCsj: for example, own y 2.0 and dCsj y 1.4 give floatDis 0.6, and z angles of
            // 30 and 10 give shakeDis 20.
            if (WupingController.GetInstance().GetWupingAtPos(MapPos(-11, 8)).isWhite) {
                anim.floatDis = 0.1f;
                anim.shakeDis = 3;
            }
            else {
                anim.floatDis = transform.position.y - ConvertPos(dCsj).y;
                anim.shakeDis = Mathf.Abs(transform.localEulerAngles.z - ConvertEuler(dCsj).z);
                // Only the derived amounts are pushed with RefreshData.
                anim.RefreshData();
            }
        }
        else if (HideTaskController.bociwanaCsjMiguanStoneState == 1) {
            OpenTheWall();
        }
    }

    private void OpenTheWall() {
        StartCoroutine(ChuansanjiaMiguanMustTarget());
    }

    public void ClickBtnOpenTheWall() {
        if (!csjInBox || !miguanInBox) {
            AiFriendPanelController.instance.AiFriendSpeak(LangManager.instance.GetContent("策三夹米馆后隐御"));
            return;
        }

        HideTaskController.bociwanaCsjMiguanStoneState = 1;
        DpsController.GetInstance().DestoryDps(dCsj);
        DpsController.GetInstance().DestoryDps(dMiguan);
        // The balloon child must be found by this exact name, here and in CheckAllInBox.
        gameObject.transform.Find("BalloonCollier").gameObject.SetActive(false);
        OpenTheWall();
    }


    void Update() {
        // No polling happens while any carrier moves. checkTime starts at 0, so the first check
        // comes one frame after it drops below 0.
        if (DpsController.GetInstance().HasMovingDps()) return;

        if (checkTime < 0) {
            CheckAllInBox();
            checkTime = 0.25f;
        }
        else {
            checkTime -= Time.deltaTime;
        }
    }

    private void CheckAllInBox() {
        // Polling stops when the object is inactive in the hierarchy or the wall is already open.
        if (!IsActive || HideTaskController.bociwanaCsjMiguanStoneState == 1) return;
        if (csjInBox && miguanInBox) {
            // Showing the balloon here is what keeps these lines to one run each, until the
            // balloon is hidden again.
            if (gameObject.transform.Find("BalloonCollier").gameObject.activeSelf == false) {
                AiFriendPanelController.instance.AddText(LangManager.instance.GetContent("task_state_1"));
                HideTaskController.bociwanaCsjMiguanStoneState = 4;
                QuestPanel.instance.AddTaskProcess(16);
                gameObject.transform.Find("BalloonCollier").gameObject.SetActive(true);
            }
        } else if (GuideController.instance.taskList.Contains(5) && gameObject.transform.Find("BalloonCollier").gameObject.activeSelf == false) {
            AiFriendPanelController.instance.AiFriendSpeak(LangManager.instance.GetContent("task_state_2"));
            HideTaskController.bociwanaCsjMiguanStoneState = 2;
            gameObject.transform.Find("BalloonCollier").gameObject.SetActive(true);
        }
    }

    void OnTriggerEnter(Collider collider) {
        if (collider.gameObject.name == "bociwanaStoneForBarrier_9" && hideTaskOpenWallObj && !CoreDataCacheController.GetPlayerInBigScene()) {
            // An active wall object blocks the stone swap.
            if (hideTaskOpenWallObj.activeSelf) return;

            // The flag stops repeated enters from swapping the stone twice. OnTriggerExit swaps it
            // back.
            if (peopleTriggerStone) return;
            peopleTriggerStone = true;
            stoneInObj.SetActive(true);
            stoneBox.SetActive(false);
        }
        // Box membership is checked for every collider.
        OpenBoxTriggerEnter(collider);
    }

    private void OnTriggerExit(Collider collider) {
        if (collider.gameObject.name == "bociwanaStoneForBarrier_9" && hideTaskOpenWallObj && !CoreDataCacheController.GetPlayerInBigScene()) {
            if (hideTaskOpenWallObj.activeSelf) return;

            if (!peopleTriggerStone) return;
            peopleTriggerStone = false;
            stoneInObj.SetActive(false);
            stoneBox.SetActive(true);
        }
    }

    //任务：船三夹米馆须时刻按
    /// <summary>
    /// 开门之后搜索
    /// </summary>
    IEnumerator ChuansanjiaMiguanMustTarget() {
        GameObject mustObj;
        mustObj = new GameObject();
        // The new object sits 2 units right of and 1 unit below dCsj. The Vector2 conversion gives
        // it z = 0.
        mustObj.transform.position = new Vector2(ConvertPos(dCsj).x +2f,
                                ConvertPos(dCsj).y - 1);
        mustObj.AddComponent<WupiMustTarget>();
        while (true) {
            if (!csjInBox) {
                // The targets come from the child named "WupiMustTarget" under csjMiguanEnterObj.
                miguanTran.GetComponent<WupiMarang>().mustTarget = csjMiguanEnterObj.transform.Find("WupiMustTarget");
                miguanTran.GetComponent<WupiMarang>().mustResearchTarget = false;
                miguanTran.GetComponent<WupiMarang>().onlyPlayerSearch = false;
                yield return new WaitForSeconds(0.3f);
            }


            // The first object is steered on each pass until it is in. The second is steered only
            // once the first is in and it is not.
            if (miguanInBox && !csjInBox) {
                csjTran.GetComponent<WupiMarang>().mustTarget = csjMiguanEnterObj.transform.Find("WupiMustTarget");
                csjTran.GetComponent<WupiMarang>().mustResearchTarget = false;
                csjTran.GetComponent<WupiMarang>().onlyPlayerSearch = false;
                yield return new WaitForSeconds(0.3f);
            }

            if (csjInBox && miguanInBox) break;
            // Each pass waits 0.5 s, plus 0.3 s for each steering step taken.
            yield return new WaitForSeconds(0.5f);
        }
    }

    public GameObject dCsj, dMiguan;

    private bool IsActive {
        get { return gameObject.activeInHierarchy; }
    }

    /// <summary>
    /// Grid x and y map to world x and z, with y set to 0.
    /// </summary>
    private Vector3 MapPos(int x, int y) {
        return new Vector3(x, 0f, y);
    }

    private Vector3 ConvertPos(GameObject dps) {
        return dps.transform.position;
    }

    private Vector3 ConvertEuler(GameObject dps) {
        return dps.transform.localEulerAngles;
    }

    private void OpenBoxTriggerEnter(Collider collider) {
        // The flags are matched by transform identity and are never cleared.
        if (collider.transform == csjTran) csjInBox = true;
        if (collider.transform == miguanTran) miguanInBox = true;
    }
}
