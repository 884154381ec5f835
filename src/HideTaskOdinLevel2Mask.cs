using UnityEngine;

/// <summary>
/// A mask of the icicle level that stops an icicle and keeps where it came in.
/// </summary>
public class HideTaskOdinLevel2Mask : MonoBehaviour
{
	public bool bingzhuiIn;

	public Vector3 bingzhuiPos;

	public void BingzhuiIn(Vector3 pos)
	{
		this.bingzhuiIn = true;
		this.bingzhuiPos = pos;
	}
}
