/*
 * Runs the stranded-boat task from the saved bociwanaChuansanjiaMaroonedState: 0 means active, 1
 * shows the vine and 3 shows the rescued carrier. Any other state leaves the objects as they are
 * placed. While the task is active, the first collider named "chuansanjiaCol" starts a timed
 * sequence of lines. SaveTheChuansanjia finishes the task, and the rescued object becomes the
 * carrier. Awake publishes a static instance for other code to reach.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 处理小船搁浅遇见菠菜玩的物品
/// </summary>
public class HideTaskBociwanaChuansanjiaMaroonedWupi : BaseWupi {

    public static HideTaskBociwanaChuansanjiaMaroonedWupi instance;
    private bool taskStart;
    public GameObject tengtiaoObj, chuansanjiaObj;

    void Awake() {
        instance = this;
        taskStart = false;
    }

    //初始化任务关卡
    void InitTaskIfStart() {
        if (HideTaskController.bociwanaChuansanjiaMaroonedState == 0) {
            taskStart = true;
            tengtiaoObj.SetActive(false);
            // Requires the statue object's static instance to exist already.
            HideTaskBociwanaStatueWupi.instance.ShowArrow();
            ArrowShowFunc();
        }
        else if (HideTaskController.bociwanaChuansanjiaMaroonedState == 1) {
            taskStart = false;
            guideArrow.SetActive(false);
            tengtiaoObj.SetActive(true);
            // In the finished states the trigger button is turned off, so the item can't be used
            // again.
            button.enabled = false;
        }
        else if (HideTaskController.bociwanaChuansanjiaMaroonedState == 3) {
            taskStart = false;
            guideArrow.SetActive(false);
            tengtiaoObj.SetActive(false);
            chuansanjiaObj.SetActive(true);
            button.enabled = false;
        }
    }

    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild) {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        InitTaskIfStart();
    }

    IEnumerator SpeakNextWord() {
        // The speech runs 2 s, then the click handler, then 3.75 s more, for 5.75 s in all before
        // the final line.
        yield return new WaitForSeconds(2);
        AiFriendChuansanjaMaroone.instance.ButtonClickFunc();
        yield return new WaitForSeconds(3.75f);
        AiFriendPanelController.instance.AddText(LangManager.instance.GetContent("task_state_4"));
    }

    void OnTriggerEnter(Collider collider) {
        if (!taskStart) return;

        if (collider.gameObject.name == "chuansanjiaCol") {
            // Clearing the flag first makes the sequence run only once per activation.
            taskStart = false;
            AiFriendPanelController.instance.AiFriendSpeak(LangManager.instance.GetContent("task_state_6"));
            StartCoroutine(SpeakNextWord());
        }
    }

    public void SaveTheChuansanjia() {
        taskStart = false;
        HideTaskController.bociwanaChuansanjiaMaroonedState = 3;
        tengtiaoObj.SetActive(false);
        chuansanjiaObj.SetActive(true);
        // From here on, code that moves mydps2 moves this rescued object.
        DpsController.mydps2 = chuansanjiaObj;
        button.enabled = false;
        BesideSelectPanel.instance.SuccessToDo();
		TrackEvent.SavePositionTaskFinish();
    }

    public Collider button;
    public GameObject guideArrow;

    private void ArrowShowFunc() {
        guideArrow.SetActive(true);
        guideArrow.transform.position = transform.position + new Vector3(0f, 1f, 0f);
    }
}
