/*
 * Reveals a stone piece once its level allows it and its parent holds the needed item, and accepts
 * items dropped onto it. OnTriggerEnter passes matching items to CheckPutThing. When EntityCheck
 * with 8 passes, CheckPutThing hands off by label to HideTaskGaoshanStones1 or
 * HideTaskGaoshanStones2 on the parent; with 9 it changes the value directly. Each success lowers
 * minEnd to -10 and calls CheckIfShow(0).
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class HideTaskStoneThing : MonoBehaviour
{
	public void CheckIfShow(int nowEnd)
	{
		// The stone groups pass levels 0 or 1, so minEnd 1 waits for an active barrObj and -10
		// always passes.
		if (nowEnd < this.minEnd)
		{
			return;
		}
		if (!SceneAssist.Instance.ParentHasCom(base.gameObject, this.needThing.id, this.needNum))
		{
			return;
		}
		for (int i = 0; i < this.rends.Length; i++)
		{
			// type 0 sets full alpha, 1 moves the renderer to the Default sorting layer, and 2
			// does both.
			if (this.type == 0 || this.type == 2)
			{
				this.rends[i].color = new Color(this.rends[i].color.r, this.rends[i].color.g, this.rends[i].color.b, 1f);
			}
			if (this.type == 1 || this.type == 2)
			{
				this.rends[i].sortingLayerName = "Default";
			}
		}
		if (this.showBackThing != null)
		{
			this.showBackThing.SetActive(true);
		}
		if (this.showThing != null)
		{
			this.showThing.SetActive(true);
		}
		if (this.buttons != null)
		{
			this.buttons.SetActive(true);
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "PickUpTouchDetect")
		{
			Wuping item = collider.GetComponentInParent<Wuping>();
			if (item == null)
			{
				return;
			}
			if (SceneAssist.Instance.EntityCheck(base.gameObject, 8))
			{
				if (item.id == this.needThing.id)
				{
					this.CheckPutThing();
					// The collider is disabled after a put, so the same item cannot put again
					// while it stays inside.
					collider.enabled = false;
					return;
				}
			}
			else if (SceneAssist.Instance.EntityCheck(base.gameObject, 9) && (item.id == WupingIndex.INDEX_Wuping_manjuxuanyuangongyili || item.id == WupingIndex.INDEX_Wuping_manjuxuanyuangongxianzilu || item.id == WupingIndex.INDEX_Wuping_manjuxuanyuangongbo1))
			{
				this.CheckPutThing();
				item.isLove = 2;
				collider.enabled = false;
				// Three item ids are accepted in the EntityCheck 9 case; the item is marked isLove
				// 2, and WuPartBeShow.DelUseFury runs 0.35 s later.
				Singleton<CoroutineManager>.Instance.DelayAction(0.35f, new System.Action<bool>(WuPartBeShow.DelUseFury));
			}
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.tag == "PickUpTouchDetect")
		{
			Wuping item = collider.GetComponentInParent<Wuping>();
			if (item == null)
			{
				return;
			}
			if (SceneAssist.Instance.EntityCheck(base.gameObject, 8))
			{
				if (item.id == this.needThing.id)
				{
					this.buttons.SetActive(false);
					// Leaving re-enables the item's collider and hides the buttons.
					collider.enabled = true;
				}
			}
			else if (SceneAssist.Instance.EntityCheck(base.gameObject, 9) && (item.id == WupingIndex.INDEX_Wuping_manjuxuanyuangongyili || item.id == WupingIndex.INDEX_Wuping_manjuxuanyuangongxianzilu || item.id == WupingIndex.INDEX_Wuping_manjuxuanyuangongbo1))
			{
				this.buttons.SetActive(false);
				item.isLove = 2;
				collider.enabled = true;
			}
		}
	}

	public void CheckPutThing()
	{
		if (SceneAssist.Instance.EntityCheck(base.gameObject, 8))
		{
			string labelParentLabel = SceneAssist.Instance.GetLabelParentLabel(base.gameObject, true);
			if (labelParentLabel == "shizi1i")
			{
				if (TaskManager.Instance.InTask("manjuexuanshiziinbag1"))
				{
					base.transform.parent.gameObject.GetComponent<HideTaskGaoshanStones1>().CheckStone1PutPoint(TaskManager.Instance.taskNode.trigger);
					// minEnd -10 lets CheckIfShow pass its level test, so only the parent item
					// check remains.
					this.minEnd = -10;
					this.CheckIfShow(0);
				}
			}
			else if (labelParentLabel == "luoshishizi1i" && TaskManager.Instance.InTask("manjuluoshiinbag1"))
			{
				// downLines is copied before the put and restored if CheckStone2PutPoint returns
				// false.
				Dictionary<string, WupingIndex.DownLine> savedDownLines = new Dictionary<string, WupingIndex.DownLine>(this.downLines);
				if (base.transform.parent.gameObject.GetComponent<HideTaskGaoshanStones2>().CheckStone2PutPoint(SceneAssist.Instance.EntityToFind(base.gameObject, 12).GetComponent<TaskObjectConfigHide>().wupingParams))
				{
					this.minEnd = -10;
					this.CheckIfShow(0);
				}
				else
				{
					this.downLines = savedDownLines;
				}
			}
			// The message stops whether or not the put succeeded.
			TaskManager.Instance.inTaskMsg.StopMsg();
		}
		else if (SceneAssist.Instance.EntityCheck(base.gameObject, 9))
		{
			SceneAssist.Instance.ChangeWupValue(base.gameObject, "OnTriggerEnter", false);
			AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "ITEM_PICKUP", 0, null);
			this.minEnd = -10;
			this.CheckIfShow(0);
		}
	}

	public SpriteRenderer[] rends;

	public GameObject showBackThing;

	public GameObject showThing;

	public GameObject buttons;

	public int minEnd;

	public int type;

	public Wuping needThing;

	public int needNum;

	public Dictionary<string, WupingIndex.DownLine> downLines = new Dictionary<string, WupingIndex.DownLine>();
}
