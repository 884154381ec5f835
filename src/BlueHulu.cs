/*
 * Blue gourd variant of the base gourd, with an extra hiding step in phase 9 and a water child
 * that it shows. While the carrier, tagged "Mouse", stays inside the trigger in phase 9, WaitHide
 * snaps it to a fixed spot and deactivates it about every 4 seconds. Leaving the trigger
 * reactivates the carrier. After a shake, the water shows and ResetMouse brings the carrier back 3
 * seconds later, before the base end-shake steps run. TryDoing shows the water in phase 8, and in
 * phase 9 it makes the friend speak from beside the gourd.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 蓝玉
/// </summary>
public class BlueHulu : BaseHuluWupi {

    //隐藏开始时的目标点
    public Transform lastHideTarget;

    private bool ifHide;
    private string hideObj;

    //说话时对话框所指的点
    public Transform[] dHulu;

    /// <summary>
    /// Converts the target's world position into the friend panel parent's local space. If the
    /// panel has no parent, the world position is returned unchanged.
    /// </summary>
    private Vector3 ConvertPos(Transform target) {
        Transform panelParent = AiFriendPanelController.instance.transform.parent;
        return panelParent == null ? target.position : panelParent.InverseTransformPoint(target.position);
    }

    public override void ExtraHuluEndShake() {
        // The child "shuiBlue" must exist, or Find returns null and this line throws.
        huluObj.transform.Find("shuiBlue").localScale = new Vector3(1, 1, 1);

        StartCoroutine(ResetMouse());

        base.ExtraHuluEndShake();
    }

    private void SpeakMyWords() {
        Vector3 pos = AiFriendPanelController.instance.transform.localPosition;
        // Moves the panel next to dHulu[0] only while AiFriendSpeak runs, then puts it back where
        // it was.
        AiFriendPanelController.instance.transform.localPosition = ConvertPos(dHulu[0]) + new Vector3(-1.69f, 2.31f, 0);
        AiFriendPanelController.instance.AiFriendSpeak(LangManager.instance.GetContent("task_state_9"));
        AiFriendPanelController.instance.transform.localPosition = pos;
    }

    IEnumerator WaitHide() {
        // Each pass waits 2 s, hides the carrier if hiding is still on, then waits 2 s more. The
        // loop ends at the first check after ifHide turns false.
        while (ifHide) {
            yield return new WaitForSeconds(2.0f);
            if (ifHide) {
                DpsController.mydps2.transform.localPosition = new Vector3(2.645f, 0.075f, 0);
                DpsController.mydps2.SetActive(false);
            }
            yield return new WaitForSeconds(2.0f);
        }
    }

    IEnumerator ResetMouse() {
        // Three seconds after the shake the carrier comes out and goes back to its root spot, as
        // the other gourds send it back.
        yield return new WaitForSeconds(3f);
        // Clearing the flag also stops any WaitHide loop at its next check.
        ifHide = false;
        DpsController.mydps2.SetActive(true);
        DpsController.GetInstance().InitDpsPos(dRootPos[DpsController.mydps2.name]);
    }

    void OnTriggerEnter(Collider collider) {
        if (IsControlObj() && HideTaskController.huluBaoshiGetState == 9) {
            if (collider.transform.gameObject.Equals(DpsController.mydps2)) {
                if (collider.transform.tag.Contains("Mouse")) {
                    SFSCodec.DebugDog("触发：: " + collider.transform.localPosition);
                    ifHide = true;
                    hideObj = collider.tag;
                    StartCoroutine(WaitHide());
                }
            }
        }
        // Runs for every collider, whatever the phase-9 check above decided.
        BaseTriggerEnter(collider);
    }

    private void OnTriggerExit(Collider collider) {
        if (IsControlObj() && HideTaskController.huluBaoshiGetState == 9) {
            if (collider.transform.gameObject.Equals(DpsController.mydps2)) {
                if (collider.transform.tag.Contains("Mouse")) {
                    ifHide = false;
                    DpsController.mydps2.SetActive(true);
                    // The move target is the carrier's own local position, because the collider
                    // here is the carrier itself.
                    DpsController.mydps2.GetComponent<SmallOcean.SeaTileAnimalMover>().SetMoveTarget(collider.transform.localPosition);
                }
            }
        }
    }

    public override void TryDoing() {
        if (HideTaskController.huluBaoshiGetState == 8) {
            huluObj.transform.Find("shuiBlue").localScale = new Vector3(1, 1, 1);
        } else if (HideTaskController.huluBaoshiGetState == 9) {
            Invoke(nameof(SpeakMyWords), 1.5f);
        }
    }
}
