/*
 * One material need in a recipe row. Every frame Update calls CheckVisiable, which asks
 * HandWupingManager how many of needWpType the bag holds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class NeedCailiaoChildEnity : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Update()
	{
		CheckVisiable();
	}

	public bool ifEnough()
	{
		// The test is inclusive: with needWpNum 3, holding 3 returns true and holding 2 returns
		// false.
		return HandWupingManager.instance.GetHandThingNum(needWpType) >= needWpNum;
	}

	public bool CheckVisiableBySingle(Wuping wp)
	{
		return default(bool);
	}

	public bool CheckVisiableByCailiao(Dictionary<Wuping, int> cailiao)
	{
		return default(bool);
	}

	/// <summary>
	/// The shadow stays over the need's icon while the bag holds too few.
	/// </summary>
	public void CheckVisiable()
	{
		iconShadowImage.enabled = !ifEnough();
	}

	public Wuping needWpType;

	public int needWpNum;

	public Image iconBackShadow;

	public Image iconShadowImage;

	public bool ifTaskCount;

	private int lastCount;

	private float taskCheckTime;
}
