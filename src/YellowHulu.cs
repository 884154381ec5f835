using System.Collections;
using UnityEngine;

/// <summary>
/// Empty subclass of BaseHuluWupi; the separate type alone marks this gourd kind.
/// </summary>
public class YellowHulu : BaseHuluWupi
{
	private int hurtNum;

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
		// Each try adds 2 to the hurt count.
		hurtNum += 2;
	}

	/// <summary>
	/// A player touching the gourd loses as much life as the tries have stored up.
	/// </summary>
	public void HurtObject()
	{
		HealthManager.instance.CostTineng(3, hurtNum, true);
	}
}
