using DG.Tweening;
using UnityEngine;

/// <summary>
/// The game's helpers on sprite renderers: a renderer's tweens stop and its colour is plain again.
/// </summary>
public static class SpriteRendererExtensions
{
	public static void ResetTweenSequence(this SpriteRenderer renderer)
	{
		DOTween.Kill(renderer);
		renderer.color = Color.white;
	}
}
