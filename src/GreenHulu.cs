/*
 * Green gourd that hides itself once the water task has an end value. When tried, it reports the
 * try to the task manager one frame later, and trigger entry goes to the shared base handler.
 */
using System.Collections;
using UnityEngine;

public class GreenHulu : BaseHuluWupi
{
	/// <summary>
	/// Once its try has started the water stage, the gourd is gone.
	/// </summary>
	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		// The object stays active only while the task's end value is 0, and any other value
		// deactivates it.
		gameObject.SetActive(HideTaskManager.instance.GetTaskEnd(HideTask.tryGetWaterFromHulu) == 0);
	}

	public override void ExtraHuluEndShake()
	{
		base.ExtraHuluEndShake();
	}

	private void SpeakMyWords() { }

	private IEnumerator ResetMouse()
	{
		return null;
	}

	private void OnTriggerEnter(Collider collider)
	{
		BaseTriggerEnter(collider);
	}

	private void OnTriggerExit(Collider collider) { }

	public override void TryDoing()
	{
		// The report runs in a coroutine so that it happens after a one-frame wait rather than
		// inside this call.
		StartCoroutine(WaitSaySuccess());
	}

	private IEnumerator WaitSaySuccess()
	{
		yield return null;
		HideTaskManager.instance.HuluTryDoing();
	}
}
