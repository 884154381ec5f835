/*
 * Orange gourd that keeps the base end-of-shake behaviour and sends trigger entry to the shared
 * base handler. When tried, it plays the try animation.
 */
using System.Collections;
using UnityEngine;

public class OrangeHulu : BaseHuluWupi
{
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
		SetAnimationWithKey(StringManager.Wupi_HuluTryDo);
	}
}
