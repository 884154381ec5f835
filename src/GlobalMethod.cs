using System.Collections;
using UnityEngine;

/// <summary>
/// Helpers of the hidden tasks: tip texts, the camera, and grid index to position.
/// </summary>
public class GlobalMethod
{
	public static GlobalMethod instance = new GlobalMethod();

	public string lastTips;

	public CameraMove moveCamera
	{
		get { return CameraMove.instance; }
	}

	public static GlobalMethod GetInstance()
	{
		return instance;
	}

	public void ShowTipsText(int type, string text)
	{
		lastTips = text;
		var toast = Object.FindObjectOfType<ToastManager>();
		if (toast != null)
		{
			toast.ShowTaost(text, 60 + type * 30);
		}
	}

	public IEnumerator EndFish(float seconds)
	{
		yield return new WaitForSeconds(seconds);
		moveCamera.ResetCameraLate();
	}

	public Vector3 IntToVect3(int index)
	{
		return new Vector3(index / 100, 0, index % 100);
	}
}
