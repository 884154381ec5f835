using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A short message that shows for a number of frames and goes.
/// </summary>
public class ToastManager : MonoBehaviour
{
	public Text toastText;

	private int leftFrames;

	public void ShowTaost(string msg, int time)
	{
		toastText.text = msg;
		toastText.gameObject.SetActive(true);
		leftFrames = time;
	}

	private void Update()
	{
		if (leftFrames > 0)
		{
			leftFrames--;
			if (leftFrames == 0)
			{
				toastText.gameObject.SetActive(false);
			}
		}
	}
}
