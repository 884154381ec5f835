/*
 * Holds one hidden quest entry with its images, stage and finish flag. SetEndInfo refreshes the
 * title by asking the shared HideTaskManager for the quest's current stage.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class HideTaskSmallItem : MonoBehaviour
{
	public void SetActive(HideTask hideTask)
	{
	}

	public void SetTitle(HideTask hideTask, int end)
	{
	}

	private IEnumerator WaitShowTaskDoing()
	{
		return null;
	}

	/// <summary>
	/// Shows the quest's stage as it stands now.
	/// </summary>
	public void SetEndInfo()
	{
		// The stage is read from the manager on each call rather than from myEnd.
		SetTitle(myHideTask, HideTaskManager.instance.GetTaskEnd(myHideTask));
	}

	public void SetHidden()
	{
	}

	public void ShowBigBoard()
	{
	}

	public void ShowPointTip()
	{
	}

	private IEnumerator LazyPointShow()
	{
		return null;
	}

	public Image backImage;

	public Image taskImage;

	private HideTask myHideTask;

	private int myEnd;

	private bool hasFinish;
}
