using UnityEngine;

/// <summary>
/// The screen overlay that fades.
/// </summary>
public class FadeOverlay : MonoBehaviour
{
	public void FadeToTransparent(float time)
	{
	}
}
