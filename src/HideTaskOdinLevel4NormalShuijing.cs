/*
 * Acts as a still target that clears its snow when a level 4 'wupi' crystal with health touches
 * it, which turns on bombing and the break decoration for that crystal's source. If a qualifying
 * crystal leaves while the snow is still uncleared, both are switched off again. BeShow restores
 * the cleared flag from the saved status.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Ghost.Utils;

public class HideTaskOdinLevel4NormalShuijing : BaseWupi
{
	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		this.taskType = BaseWupi.WupiTaskType.StillTask;
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		if (isFirstBuild)
		{
			this.snowClean = false;
			return;
		}
		// Status 0 and 1 mean the snow is still present; any other status counts as cleared.
		if (status == 0 || status == 1)
		{
			this.snowClean = false;
		}
		else
		{
			this.snowClean = true;
		}
	}
	public void CleanNormalShuijingSnow()
	{
		base.StartCoroutine(this.EndCleanShuijingSnow());
	}
	private IEnumerator EndCleanShuijingSnow()
	{
		yield return new WaitForSecondsRealtime(1f);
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
		// The crystal must sit on the collider's own object, have a source with health above zero
		// and be at level 4; if any of these fails, nothing changes.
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
		shuijing.sourceBingqiu.canHongzha = true;
		shuijing.sourceBingqiu.hj.spineLevel.breakDecoration.SetActive(true);
		AudioManager.instance.PlaySoundNotRandom("level4NormalShuijingSnowClean", false);
		this.SetLabelColorClean(this.snowObj.transform);
		this.snowClean = true;
	}
	private void OnTriggerExit(Collider collider)
	{
		if (this.taskType != BaseWupi.WupiTaskType.StillTask)
		{
			return;
		}
		// Once the snow is cleared, leaving no longer turns bombing off, so the clear holds until
		// BeShow sets the flag again.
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
		shuijing.sourceBingqiu.canHongzha = false;
		shuijing.sourceBingqiu.hj.spineLevel.breakDecoration.SetActive(false);
	}
	public GameObject snowObj;
	private bool snowClean;
}
