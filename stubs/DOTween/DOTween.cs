// Stand-in for DOTween (DG.Tweening), the tween library: moves and turns transforms over time on the
// frame loop, with the start and end callbacks the scripts give, and kills tweens by their target.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public static class DOTween
	{
		internal static List<Tweener> running = new List<Tweener>();

		static TweenRunner runner;

		internal static Tweener Add(Tweener tween)
		{
			if (runner == null)
			{
				running.Clear();
				GameObject holder = new GameObject("[DOTween]");
				Object.DontDestroyOnLoad(holder);
				runner = holder.AddComponent<TweenRunner>();
			}
			running.Add(tween);
			return tween;
		}

		/// <summary>
		/// The complete flag is ignored here and matching tweens are just dropped; DOTween with
		/// complete true first finishes them and calls OnComplete.
		/// </summary>
		public static int Kill(object target, bool complete = false)
		{
			return running.RemoveAll(t => t.target == target);
		}

		public static bool IsTweening(object target)
		{
			return running.Exists(t => t.target == target);
		}
	}

	public class Tweener
	{
		internal object target;

		internal System.Action<float> apply;

		internal float duration;

		float elapsed;

		bool started;

		TweenCallback onStart;

		TweenCallback onComplete;

		public Tweener OnStart(TweenCallback action)
		{
			onStart = action;
			return this;
		}

		public Tweener OnComplete(TweenCallback action)
		{
			onComplete = action;
			return this;
		}

		/// <summary>
		/// One frame of the tween; true once it is done.
		/// </summary>
		internal bool Step(float deltaTime)
		{
			if (target is Component component && component == null)
			{
				return true;
			}
			if (!started)
			{
				started = true;
				onStart?.Invoke();
			}
			elapsed += deltaTime;
			float t = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
			apply(t);
			if (t >= 1f)
			{
				onComplete?.Invoke();
				return true;
			}
			return false;
		}
	}

	public static class ShortcutExtensions
	{
		/// <summary>
		/// Snapping is ignored here and the path is linear; DOTween rounds values when snapping and
		/// eases with OutQuad by default.
		/// </summary>
		public static Tweener DOMove(this Transform transform, Vector3 endValue, float duration, bool snapping = false)
		{
			Vector3 from = transform.position;
			return DOTween.Add(new Tweener { target = transform, duration = duration, apply = t => transform.position = Vector3.Lerp(from, endValue, t) });
		}

		public static Tweener DORotate(this Transform transform, Vector3 endValue, float duration)
		{
			return transform.DORotateQuaternion(Quaternion.Euler(endValue), duration);
		}

		public static Tweener DORotateQuaternion(this Transform transform, Quaternion endValue, float duration)
		{
			Quaternion from = transform.rotation;
			return DOTween.Add(new Tweener { target = transform, duration = duration, apply = t => transform.rotation = Quaternion.Slerp(from, endValue, t) });
		}
	}

	class TweenRunner : MonoBehaviour
	{
		void Update()
		{
			foreach (Tweener tween in DOTween.running.ToArray())
			{
				if (DOTween.running.Contains(tween) && tween.Step(Time.deltaTime))
				{
					DOTween.running.Remove(tween);
				}
			}
		}
	}
}
