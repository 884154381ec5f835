/*
 * Gourd whose end of shake first calls SpeakMyWords and sets the shake-end animation, then runs
 * the base behaviour; trigger entry goes to the shared base handler.
 */
using System.Collections;
using UnityEngine;

public class QingHulu : BaseHuluWupi
{
	private bool nowSuccess;

	public override void ExtraHuluEndShake()
	{
		SpeakMyWords();
		SetAnimationWithKey(StringManager.Wupi_HuluShakeEnd);
		base.ExtraHuluEndShake();
	}

	private void SpeakMyWords() { }

	private IEnumerator WaitSuccess()
	{
		return null;
	}

	private IEnumerator ResetMouse()
	{
		return null;
	}

	private void OnTriggerEnter(Collider collider)
	{
		BaseTriggerEnter(collider);
	}

	private void OnTriggerExit(Collider collider) { }
}
