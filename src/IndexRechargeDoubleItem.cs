/*
 * Shows the double and one-time labels only while StaticData.isBuyedGold is false. Init and
 * ResetLangContent both reapply this.
 */
using UnityEngine;
using UnityEngine.UI;

public class IndexRechargeDoubleItem : MonoBehaviour
{
	public void Init()
	{
		this.InitText();
	}

	private void InitText()
	{
		this.doubleText.gameObject.SetActive(!StaticData.isBuyedGold);
		this.oneTimeText.gameObject.SetActive(!StaticData.isBuyedGold);
	}

	public int goldNum;

	public Text doubleText;

	public Text oneTimeText;

	public void ResetLangContent()
	{
		this.InitText();
	}
}
