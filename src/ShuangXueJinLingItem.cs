using UnityEngine;

/// <summary>
/// The flash a crystal shows when something strikes it.
/// </summary>
public class ShuangXueJinLingItem : MonoBehaviour
{
	public GameObject flashObj;

	public void Flash()
	{
		this.flashObj.SetActive(true);
		base.Invoke("EndFlash", 0.2f);
	}

	private void EndFlash()
	{
		this.flashObj.SetActive(false);
	}
}
