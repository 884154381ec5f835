using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop item that shows double gold for a first purchase.
/// </summary>
public class IndexRechargeDoubleItem : MonoBehaviour
{
	public void Init()
	{
	}

	private void InitText()
	{
	}

	public int goldNum;

	public Text doubleText;

	public Text oneTimeText;

	public void ResetLangContent()
	{
	}
}
