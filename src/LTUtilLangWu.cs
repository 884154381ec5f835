using System;
using System.Collections;
using GameWork;
using UnityEngine;

/// <summary>
/// The game's small tweens: after a delay, a value goes from 0 to 1 over a time, then a last call.
/// </summary>
public static class LTUtilLangWu
{
	public static void LA(float delay, float time, Action<float> onUpdate, Action onDone)
	{
		Singleton<RoutineRunner>.Instance.StartCoroutine(Run(delay, time, onUpdate, onDone));
	}

	private static IEnumerator Run(float delay, float time, Action<float> onUpdate, Action onDone)
	{
		yield return new WaitForSeconds(delay);
		for (float t = 0f; t < time; t += Time.deltaTime)
		{
			onUpdate(t / time);
			yield return null;
		}
		onUpdate(1f);
		if (onDone != null)
		{
			onDone();
		}
	}
}
