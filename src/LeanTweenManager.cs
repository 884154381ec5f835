/*
 * Runs each fade as a coroutine of this component, so it stops if this object is deactivated. The
 * renderers are collected once, after the delay.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Fades an object's sprites to an alpha over a time, after a delay.
/// </summary>
public class LeanTweenManager : MonoBehaviour
{
	public void FadeTo(float alpha, float time, float delay, GameObject target, string tweenName, Action onDone)
	{
		StartCoroutine(Fade(alpha, time, delay, target, onDone));
	}

	private IEnumerator Fade(float alpha, float time, float delay, GameObject target, Action onDone)
	{
		yield return new WaitForSeconds(delay);
		var sprites = target.GetComponentsInChildren<SpriteRenderer>();
		var passed = 0f;
		while (passed < time)
		{
			passed += Time.deltaTime;
			foreach (var sprite in sprites)
			{
				var color = sprite.color;
				// Each frame lerps from the current alpha, not the starting one, by the share of
				// time passed. On the frame where passed reaches time, the share is 1 and the
				// alpha lands on the target.
				color.a = Mathf.Lerp(color.a, alpha, Mathf.Clamp01(passed / time));
				sprite.color = color;
			}
			yield return null;
		}
		if (onDone != null)
		{
			onDone();
		}
	}
}
