/*
 * Shows the buttons while a PickUpTouchDetect collider is inside and keeps a clickdgyGouyuTrigger
 * area over a hovering collider. GetBigGouyuUp fades the object and, after 0.65 s, adds the item
 * and queues the dgyCaught footstep.
 */
using System;
using UnityEngine;

public class HideTaskDagouyuEnity : MonoBehaviour
{
	public void GetBigGouyuUp()
	{
		// Disabling the collider first stops further trigger events, so the buttons cannot come
		// back after the pick-up.
		base.GetComponent<Collider>().enabled = false;
		this.buttons.SetActive(false);
		AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "SpinachPick", 0, null);
		Singleton<LeanTweenManager>.Instance.FadeTo(0.2f, 0.85f, 0f, base.gameObject, GlobalValue.GetStr(21593), null);
		Singleton<CoroutineManager>.Instance.DelayAction(0.65f, done => WuPartBeShow_taiyangong_1167.GetBigGouyuItemIn());
		Singleton<CoroutineManager>.Instance.DelayAction(0.65f, delegate(bool done)
		{
			TaskManager.Instance.AddTaskFootstep("dgyCaught", 0.35f, new Vector3(700f, 0f, 0f), Rect.zero);
		});
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "PickUpTouchDetect")
		{
			this.buttons.SetActive(true);
		}
		if (collider.tag == "TriggerHoverRect")
		{
			// The 0.65 square starts 0.3 left of and 0.3 below the collider, so it reaches 0.35
			// past it on the right and top.
			TaskManager.Instance.TaskNodeTargetAreaStay("clickdgyGouyuTrigger", new Rect(collider.transform.position.x - 0.3f, collider.transform.position.y - 0.3f, 0.65f, 0.65f), false, false, true, collider.gameObject, Rect.zero, null);
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.tag == "PickUpTouchDetect")
		{
			this.buttons.SetActive(false);
		}
		if (collider.tag == "TriggerHoverRect")
		{
			TaskManager.Instance.inTaskMsg.StopMsg();
		}
	}

	public GameObject buttons;
}
