/*
 * Runs the follower's home. In state 1, and outside the big scene, the hiding grass starts hidden.
 * A collider named "bociwanaGrass0" hides the grass one second later. When the stone barrier
 * touches this object, outside the big scene and with the carrier's tag equal to
 * "bociwanaChuansanjiaMaroone1", a line is spoken. After 4 seconds, the follower (mydps3) and the
 * carrier (mydps2) are both sent to a new target beside dMg.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 米馆家
/// </summary>
public class HideTaskBociwanaMiguanHomeWupi : BaseWupi {

    public GameObject hideGrassObj;

    private bool isTriggerCsjCome;
    private Transform csjTran;

    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild) {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        if (CoreDataCacheController.GetPlayerInBigScene())
            return;

        if (HideTaskController.bociwanaCsjMiguanStoneState == 1) {
            hideGrassObj.SetActive(false);
        }
    }

	void Update () {
        if (DpsController.GetInstance().HasMovingDps()) return;
    }

	IEnumerator GrassGone(){
        yield return new WaitForSeconds(1);
        hideGrassObj.SetActive(false);
    }

    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.name == "bociwanaGrass0" && hideGrassObj)
        {
            // The grass hides only once, while it is still active.
            if (!hideGrassObj.activeSelf) return;
            StartCoroutine(GrassGone());

        } else if (collider.gameObject.name == "bociwanaStoneForBarrier_9" && !CoreDataCacheController.GetPlayerInBigScene() && DpsController.mydps2.tag == "bociwanaChuansanjiaMaroone1") {
            SFSCodec.DebugDog("naizhe collider", gameObject.name);
            isTriggerCsjCome = true;
            AiFriendPanelController.instance.AddText(LangManager.instance.GetContent("task_state_1"));
            StartCoroutine(ChuansanjiaMustTarget());
        }
    }

    //任务：船三夹须抵达此处
    IEnumerator ChuansanjiaMustTarget() {
        // Four seconds pass before any target is set.
        yield return new WaitForSeconds(4);

        GameObject mustObj;
        mustObj = new GameObject();
        // The home target is 1 unit right of and 1.5 units north of dMg. The follower below is sent
        // to x = dMg.x + 1 at a fixed y of 2.
        mustObj.transform.position = new Vector3(ConvertPos(dMg).x+1f, ConvertPos(dMg).y,
                                             ConvertPos(dMg).z+1.5f);
        mustObj.AddComponent<WupiMustTarget>();

        // Each WupiMarang is used only if present. The follower arrives in 2.5 s and the carrier
        // in 1 s.
        WupiMarang miguanWupi = DpsController.mydps3.GetComponent<WupiMarang>();
        if(miguanWupi) {
            miguanWupi.mustTarget = mustObj.transform;
            miguanWupi.targetFollow = false;
            miguanWupi.mustArrive = true;
            miguanWupi.arriveTime = 2.5f;
        }

        // Example: dMg at (3, 0, 0) gives a target of (4, 0, 1.5) and sends the follower to (4, 2,
        // 0). Setting a must-target also freezes the follower's idle and run switching.
        HideTaskBociwanaMiguanFollow.instance.SetMustTarget(new Vector3(ConvertPos(dMg).x + 1, 2f, 0));

        WupiMarang wupi = DpsController.mydps2.GetComponent<WupiMarang>();
        if(wupi) {
            wupi.mustTarget = mustObj.transform;
            wupi.mustResearchTarget = false;
            wupi.targetFollow = false;
            wupi.mustArrive = true;
            wupi.arriveTime = 1f;
        }
    }

    public GameObject dMg;

    private Vector3 ConvertPos(GameObject dps) {
        return dps.transform.position;
    }
}
