/*
 * Ties the monkey tree to the monkey-help task. When an object tagged "monkey" enters, its
 * MonkeyTreeComp coroutine starts on this component and the task state is saved as 1. On exit, the
 * monkey is marked as having lost the tree. Any nonzero saved state shows the monkey at a fixed
 * spot with a frozen tree. Only ends that the player controls react to triggers.
 */
using UnityEngine;

/// <summary>
/// 猴群帮忙修船
/// </summary>
public class HideTaskMonkeyHelpChuansanjiaWupi : BaseWupi {

    public GameObject monkeyObj;
    public HideTaskMonkeyAction monkeyTree;

    void OnTriggerEnter(Collider collider) {
        if (IsControlObj()) {
            if (collider.transform.tag == "monkey") {
                HideTaskMonkeyAction monkey = collider.gameObject.GetComponent<HideTaskMonkeyAction>();
                // The coroutine runs on this component, so it stops if this object is deactivated.
                StartCoroutine(monkey.MonkeyTreeComp());
                MonkeyHelpChuansanjiaState();
            }
        }
    }

    void OnTriggerExit(Collider collider) {
        if (IsControlObj()) {
            if (collider.transform.tag == "monkey") {
                HideTaskMonkeyAction monkey = collider.gameObject.GetComponent<HideTaskMonkeyAction>();
                monkey.treeLost = true;
            }
        }
    }

    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild) {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        if (HideTaskController.wangbinguluChuansanjiaMonkeyState != 0) {
            FrozenTree();
        }
    }

    public void FrozenTree() {
        monkeyObj.SetActive(true);
        // This is a fixed local spot beside the tree.
        monkeyObj.transform.localPosition = new Vector3(-2.78f, 0.85f, 0);
        monkeyTree.FrozenTree();
    }

    public override void BeHidden() {
        base.BeHidden();
        // The monkey is hidden along with the item.
        monkeyObj.SetActive(false);
    }

    public int myEnd;

    private bool IsControlObj() {
        return myEnd == 0 || myEnd == PlayerManager.instance.showEnd;
    }

    private void MonkeyHelpChuansanjiaState() {
        HideTaskController.wangbinguluChuansanjiaMonkeyState = 1;
    }
}
