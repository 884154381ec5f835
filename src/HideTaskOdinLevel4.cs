/*
 * When shown, puts level 4 in SelectTask mode and sets its sign sprite and doingNum from the saved
 * status.
 */
using UnityEngine;
using UnityEngine.UI;
using Ghost.Utils;

public class HideTaskOdinLevel4 : BaseWupi
{
	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		this.taskType = BaseWupi.WupiTaskType.SelectTask;
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		// A first build always starts in the not-started state whatever the status; otherwise
		// status 0 and 1 give doingNum 0 and 1 with the same sprite, and any other status gives
		// the 'done' sprite with doingNum 2.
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
		this.signRender.sprite = SpineAsssetMgr.Instance.tempPrefabs["doing-level4"].GetComponent<SpriteRenderer>().sprite;
		this.doingNum = 0;
	}
	private void InitDoingState()
	{
		this.signRender.sprite = SpineAsssetMgr.Instance.tempPrefabs["doing-level4"].GetComponent<SpriteRenderer>().sprite;
		this.doingNum = 1;
	}
	private void InitDoneState()
	{
		this.signRender.sprite = SpineAsssetMgr.Instance.tempPrefabs["done"].GetComponent<SpriteRenderer>().sprite;
		this.doingNum = 2;
	}
	public SpriteRenderer signRender;
	public int doingNum;
	public int doingNumMax;
}
