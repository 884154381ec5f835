/*
 * Scales a sprite object to a new scale over 0.3 seconds on a coroutine of the shared
 * RoutineRunner, so the caller's object need not run it.
 */
using System;
using System.Collections;
using GameWork;
using UnityEngine;

namespace CitrusFramework
{
	/// <summary>Tweens of the game's sprite objects, run on the routine runner.</summary>
	public static class HotweenX
	{
		public static void ScaleSpriteEntityAnimal(GameObject entity, Vector3 scale, Action onDone = null)
		{
			Singleton<RoutineRunner>.Instance.StartCoroutine(Scale(entity.transform, scale, 0.3f, onDone));
		}

		private static IEnumerator Scale(Transform target, Vector3 scale, float time, Action onDone)
		{
			Vector3 from = target.localScale;
			for (float t = 0f; t < time; t += Time.deltaTime)
			{
				if (target == null)
				{
					yield break;
				}
				// t / time runs from 0 toward 1, so at 0.15 of the 0.3 seconds the scale is
				// halfway.
				target.localScale = Vector3.Lerp(from, scale, t / time);
				yield return null;
			}
			// The loop stops short of 1, so the exact target is set here. A target destroyed
			// during the tween gets no onDone.
			if (target != null)
			{
				target.localScale = scale;
				onDone?.Invoke();
			}
		}
	}
}
