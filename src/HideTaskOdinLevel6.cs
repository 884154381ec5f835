/*
 * Counts hits on level 6. Each contact from an object named 'game-item1' and tagged 'ring1' plays
 * a sound, shows the next hidden child of maskObj and raises doingNum. When doingNum reaches
 * doingNumMax, the object switches to StillTask and ignores further hits. BeShow restores the
 * count and the masks from the saved status, and for the undo and done states it resets the canvas
 * item found in the scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Ghost.Utils;

public class HideTaskOdinLevel6 : BaseWupi
{
	private void OnTriggerEnter(Collider collider)
	{
		if (this.doingNum == this.doingNumMax)
		{
			return;
		}
		if (collider.tag == "ring1" && collider.gameObject.name == "game-item1")
		{
			AudioManager.instance.PlaySoundNotRandom("5000-Chouya_growl_1", false);
			int childCount = base.transform.Find("maskObj").childCount;
			// Only the first inactive mask is shown per hit; if every mask is already active,
			// doingNum does not grow.
			for (int i = 0; i < childCount; i++)
			{
				GameObject mask = base.transform.Find("maskObj").GetChild(i).gameObject;
				if (!mask.activeSelf)
				{
					mask.SetActive(true);
					this.doingNum++;
					break;
				}
			}
			if (this.doingNum == this.doingNumMax)
			{
				this.taskType = BaseWupi.WupiTaskType.StillTask;
			}
		}
	}
	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		this.taskType = BaseWupi.WupiTaskType.SelectTask;
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		if (isFirstBuild)
		{
			this.InitUndoState();
			return;
		}
		if (status == 0)
		{
			this.InitUndoState();
		}
		else if (status == 1)
		{
			this.InitDoingState();
		}
		else
		{
			this.InitDoneState();
		}
	}
	private void InitUndoState()
	{
		this.doingNum = 0;
		// FindObjectOfType returns any one active HideTaskOdinLevel6CanvasItem0 in the scene, or
		// null if there is none.
		UnityEngine.Object.FindObjectOfType<HideTaskOdinLevel6CanvasItem0>().ResetGame();
		this.signRender.sprite = SpineAsssetMgr.Instance.tempPrefabs["doing-level6"].GetComponent<SpriteRenderer>().sprite;
	}
	private void InitDoingState()
	{
		// Status 1 shows every mask with the 'done' sprite and sets doingNum to 6, whatever the
		// child count or doingNumMax.
		this.doingNum = 6;
		int childCount = base.transform.Find("maskObj").childCount;
		for (int i = 0; i < childCount; i++)
		{
			GameObject mask = base.transform.Find("maskObj").GetChild(i).gameObject;
			mask.SetActive(true);
		}
		this.signRender.sprite = SpineAsssetMgr.Instance.tempPrefabs["done"].GetComponent<SpriteRenderer>().sprite;
	}
	private void InitDoneState()
	{
		// Done status starts again from the first mask, shown and counted.
		this.doingNum = 1;
		UnityEngine.Object.FindObjectOfType<HideTaskOdinLevel6CanvasItem0>().ResetGame();
		this.signRender.sprite = SpineAsssetMgr.Instance.tempPrefabs["doing-level6"].GetComponent<SpriteRenderer>().sprite;
		base.transform.Find("maskObj").GetChild(0).gameObject.SetActive(true);
	}
	public SpriteRenderer signRender;
	public int doingNum;
	public int doingNumMax;
}
