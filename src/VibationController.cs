/*
 * A shared singleton whose coroutine vibrates the device once through Handheld.Vibrate on its
 * first step and then ends.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The phone's vibration.
/// </summary>
public class VibationController
{
	private static VibationController instance = new VibationController();

	public static VibationController GetInstance()
	{
		return instance;
	}

	public IEnumerator ShakeTypeIOS()
	{
		Handheld.Vibrate();
		yield break;
	}
}
