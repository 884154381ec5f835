/*
 * Passes level 5 when a 'wupi' crystal touches it while doingNum is not 0. The crystal's second
 * item must be either 'wolf' with a level 3 texture force of zero over a source that is not
 * MoonWupi2, or 'shiying' with a force of zero over a source that is not SolarWupi2. Passing sets
 * wolfCome, so later contacts do nothing until ResetGame; it then advances the task process and
 * marks level 5 passed. BeShow sets the sign and doingNum from the saved status.
 */
using UnityEngine;
using Ghost.Utils;

public class HideTaskOdinLevel5 : BaseWupi
{
	private void OnTriggerEnter(Collider collider)
	{
		if (this.wolfCome)
		{
			return;
		}
		// doingNum 0 is the not-started state set by InitUndoState, so contacts are ignored until
		// the saved status is 1 or higher.
		if (this.doingNum == 0)
		{
			return;
		}
		// GetComponentInParent searches this collider's object and its parents. Because the two
		// branches need different wupiType values, at most one of them can pass in a single call.
		if (collider.tag == "wupi" && collider.GetComponentInParent<ShuijingWupi>() != null && collider.GetComponentInParent<ShuijingWupi>().bingqiu2 != null && collider.GetComponentInParent<ShuijingWupi>().bingqiu2.wupiType == "wolf" && (collider.GetComponentInParent<ShuijingWupi>().bingqiu2 as Wuquan).level3TextureForce == 0 && !(collider.GetComponentInParent<ShuijingWupi>().sourceBingqiu is MoonWupi2))
		{
			this.PassTheGame();
		}
		if (collider.tag == "wupi" && collider.GetComponentInParent<ShuijingWupi>() != null && collider.GetComponentInParent<ShuijingWupi>().bingqiu2 != null && collider.GetComponentInParent<ShuijingWupi>().bingqiu2.wupiType == "shiying" && (collider.GetComponentInParent<ShuijingWupi>().bingqiu2 as Wupiyu).level3TextureForce == 0 && !(collider.GetComponentInParent<ShuijingWupi>().sourceBingqiu is SolarWupi2))
		{
			this.PassTheGame();
		}
	}
	public void ResetGame()
	{
		this.wolfCome = false;
	}
	public void PassTheGame()
	{
		// Set first, so any further trigger contact returns at once.
		this.wolfCome = true;
		TaskProcess.Instance.MixGameProcess();
		TaskProcess.Instance.PassLevel(5);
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
		this.signRender.sprite = SpineAsssetMgr.Instance.tempPrefabs["doing-level5"].GetComponent<SpriteRenderer>().sprite;
		this.doingNum = 0;
	}
	private void InitDoingState()
	{
		this.signRender.sprite = SpineAsssetMgr.Instance.tempPrefabs["doing-level5"].GetComponent<SpriteRenderer>().sprite;
		this.doingNum = 1;
	}
	private void InitDoneState()
	{
		this.signRender.sprite = SpineAsssetMgr.Instance.tempPrefabs["done"].GetComponent<SpriteRenderer>().sprite;
		this.doingNum = 2;
	}
	public SpriteRenderer signRender;
	public int doingNum;
	private bool wolfCome;
}
