/*
 * Holds the level 4 sign and its back crystal, and clears the snow when a level 4 crystal with
 * health touches it while doingNum is not 0. Clearing switches the sign to the second sprite and
 * has Update fade the back crystal from white to a fixed colour over one second. The snow counts
 * as cleared only after a one-second real-time wait. Until then, a qualifying crystal that leaves
 * has its bombing and break decoration turned off again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Ghost.Utils;

public class HideTaskOdinLevel4SignEnity : BaseWupi
{
	private void Update()
	{
		if (this.taskType != BaseWupi.WupiTaskType.StillTask)
		{
			return;
		}
		if (!this.startChangeColor)
		{
			return;
		}
		// changeTime is the Lerp factor, so the fade takes one second of scaled time; for example,
		// after 0.5 s the colour is halfway. The fade stops once the factor reaches 1.
		if (this.changeTime >= 1f)
		{
			return;
		}
		this.changeTime += Time.deltaTime;
		this.backShuijing.color = Color.Lerp(Color.white, new Color(0.09019608f, 0.29803923f, 0.6431373f, 1f), this.changeTime);
	}
	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		this.taskType = BaseWupi.WupiTaskType.StillTask;
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		if (isFirstBuild)
		{
			this.signRender.sprite = SpineAsssetMgr.Instance.mixedPrefabs["LoadLevel4Part1"].GetComponent<HideTaskOdinLevel4Sign>().sign1.GetComponent<SpriteRenderer>().sprite;
			this.snowClean = false;
			this.backShuijing.color = Color.white;
			return;
		}
		// Status 0 and 1 restore the uncleared look with the first sign and a white back; any
		// other status restores the cleared look with the second sign and the final colour.
		if (status == 0 || status == 1)
		{
			this.snowClean = false;
			this.signRender.sprite = SpineAsssetMgr.Instance.mixedPrefabs["LoadLevel4Part1"].GetComponent<HideTaskOdinLevel4Sign>().sign1.GetComponent<SpriteRenderer>().sprite;
			this.backShuijing.color = Color.white;
		}
		else
		{
			this.snowClean = true;
			this.signRender.sprite = SpineAsssetMgr.Instance.mixedPrefabs["LoadLevel4Part2"].GetComponent<HideTaskOdinLevel4Sign>().sign2.GetComponent<SpriteRenderer>().sprite;
			this.backShuijing.color = new Color(0.09019608f, 0.29803923f, 0.6431373f, 1f);
		}
	}
	public void CleanShuijingSnow()
	{
		this.SetLabelColorClean(this.snowObj.transform);
		this.signRender.sprite = SpineAsssetMgr.Instance.mixedPrefabs["LoadLevel4Part2"].GetComponent<HideTaskOdinLevel4Sign>().sign2.GetComponent<SpriteRenderer>().sprite;
		this.startChangeColor = true;
		base.StartCoroutine(this.EndCleanShuijingSnow());
	}
	/// <summary>
	/// snowClean becomes true only after this 1 s real-time wait, so a crystal leaving within that
	/// second still turns bombing off.
	/// </summary>
	private IEnumerator EndCleanShuijingSnow()
	{
		yield return new WaitForSecondsRealtime(1f);
		this.snowClean = true;
		yield break;
	}
	private void OnTriggerEnter(Collider collider)
	{
		if (this.taskType != BaseWupi.WupiTaskType.StillTask)
		{
			return;
		}
		if (collider.tag != "wupi")
		{
			return;
		}
		ShuijingWupi shuijing = collider.gameObject.GetComponent<ShuijingWupi>();
		if (shuijing == null)
		{
			return;
		}
		if (shuijing.sourceBingqiu.bingHp <= 0f)
		{
			return;
		}
		if (shuijing.shuijingLevel != 4)
		{
			return;
		}
		// While doingNum is 0, crystals are ignored both on entry and on exit.
		if (this.doingNum == 0)
		{
			return;
		}
		shuijing.sourceBingqiu.hj.spineLevel.HongzhaDecorationOn();
		shuijing.sourceBingqiu.hj.spineLevel.breakDecoration.SetActive(true);
		shuijing.sourceBingqiu.canHongzha = true;
		AudioManager.instance.PlaySoundNotRandom("level4Part2SnowClean", false);
		this.CleanShuijingSnow();
	}
	private void OnTriggerExit(Collider collider)
	{
		if (this.taskType != BaseWupi.WupiTaskType.StillTask)
		{
			return;
		}
		// After the wait has finished, leaving changes nothing.
		if (this.snowClean)
		{
			return;
		}
		if (collider.tag != "wupi")
		{
			return;
		}
		ShuijingWupi shuijing = collider.gameObject.GetComponent<ShuijingWupi>();
		if (shuijing == null)
		{
			return;
		}
		if (shuijing.sourceBingqiu.bingHp <= 0f)
		{
			return;
		}
		if (shuijing.shuijingLevel != 4)
		{
			return;
		}
		if (this.doingNum == 0)
		{
			return;
		}
		shuijing.sourceBingqiu.canHongzha = false;
		shuijing.sourceBingqiu.hj.spineLevel.breakDecoration.SetActive(false);
	}
	public int doingNum;
	public GameObject snowObj;
	public SpriteRenderer signRender;
	public SpriteRenderer backShuijing;
	private bool snowClean;
	private bool startChangeColor;
	private float changeTime;
}
