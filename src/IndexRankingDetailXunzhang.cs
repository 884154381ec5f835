using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Progress display for one medal, chosen by count from a map keyed by int.
/// </summary>
public class IndexRankingDetailXunzhang : MonoBehaviour
{
	public void SetRankingXunzhang(int cookNum, Dictionary<int, string[]> xunzhangMap)
	{
	}

	private IEnumerator LazyLoadBox()
	{
		return null;
	}

	public Image xunzhangIcon;

	public RectTransform jinduBox;

	public Text jinduText;

	public Text chenghuText;

	public RectTransform chenghuBox;

	/// <summary>
	/// Icon objects for this medal, held as a set.
	/// </summary>
	public GameObject[] iconObjs;
}
