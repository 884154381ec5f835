/*
 * A build or recipe row that groups its material children in cailiaos, the knife, fire, axe and
 * needle flags, and a buildId. Build passes the entity found for buildId to HandWupingManager.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class NeedCailiaoEnity : MonoBehaviour
{
	public void CheckVisibleBySingle(Wuping wp)
	{
	}

	public void CheckVisibleByCailiao(Dictionary<Wuping, int> cailiao)
	{
	}

	public bool CheckKnifeVisible()
	{
		return default(bool);
	}

	private void ShowKnifeEnable()
	{
	}

	private void ShowKnifeDisable()
	{
	}

	public void CheckVisible()
	{
	}

	public void CheckVisibleByKnife()
	{
	}

	public void ChangeWupingShow(Wuping current, Wuping after)
	{
	}

	public void ChangeWupingShowWithNum(Wuping current, Wuping after, int newNum)
	{
	}

	/// <summary>
	/// Asks to build this structure at the camp the row stands in.
	/// </summary>
	public void Build()
	{
		// GetComponentInParent searches this object and then its parents. If it finds no
		// BaseYingdiWupi, it returns null, and that null is passed on as the camp.
		HandWupingManager.instance.SureBuildThing(BuildUtil.GetBuildEnity(buildId), GetComponentInParent<BaseYingdiWupi>());
	}

	public NeedCailiaoChildEnity[] cailiaos;

	public Image[] images;

	public bool needKnife;

	public bool needFire;

	public bool needAx;

	public bool needNeedle;

	private Color knifeDisableColor;

	private Color knifeEnableColor;

	public Image knifeBackImage;

	public Image knifeIconImage;

	public int buildId;
}
