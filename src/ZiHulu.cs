using System.Collections;
using UnityEngine;

public class ZiHulu : BaseHuluWupi
{
	private bool hasSpeek;

	public override void ExtraHuluEndShake()
	{
	}

	private void SpeakMyWords() { }

	private IEnumerator ResetMouse()
	{
		return null;
	}

	private void OnTriggerEnter(Collider collider) { }

	private void OnTriggerExit(Collider collider) { }

	public override void TryDoing()
	{
		SetAnimationWithKey(StringManager.Wupi_BarUse1);
	}
}
