using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Runs delayed actions for objects that can't run them themselves.
/// </summary>
public class CoroutineManager : MonoBehaviour
{
	public void DelayAction(float delay, Action<bool> action)
	{
		base.StartCoroutine(this.Delay(delay, action));
	}

	private IEnumerator Delay(float delay, Action<bool> action)
	{
		yield return new WaitForSeconds(delay);
		action(true);
	}
}
