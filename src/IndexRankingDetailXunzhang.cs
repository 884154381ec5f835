/*
 * Fills one medal badge from a count and a threshold map. Each icon slot lights when its threshold
 * is reached, the last reached threshold picks the medal image and title, and the progress text
 * shows the first threshold not yet reached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IndexRankingDetailXunzhang : MonoBehaviour
{
	public void SetRankingXunzhang(int count, Dictionary<int, string[]> xunzhangMap)
	{
		int reached = 0;
		int next = 0;
		int n = 0;
		foreach (int need in xunzhangMap.Keys)
		{
			iconObjs[n].SetActive(count >= need);
			if (count >= need)
			{
				reached = need;
			}
			else if (next == 0)
			{
				next = need;
			}
			n++;
		}
		xunzhangIcon.gameObject.SetActive(reached > 0);
		chenghuText.text = "";
		if (reached > 0)
		{
			xunzhangIcon.sprite = Resources.Load<Sprite>("ConfigRes/xunzhang/" + xunzhangMap[reached][0]);
			chenghuText.text = LangManager.instance.GetContent(xunzhangMap[reached][1]);
		}
		// With thresholds 1, 10, 50 and 100, a count of 60 reaches 50 and shows 60/100. A count of
		// 0 shows 0/1 with no medal, and 150 reaches all four and shows just 150.
		jinduText.text = next > 0 ? count + "/" + next : count.ToString();
		StartCoroutine(LazyLoadBox());
	}

	/// <summary>
	/// Fits the boxes to their texts once they are drawn.
	/// </summary>
	private IEnumerator LazyLoadBox()
	{
		yield return null;
		jinduBox.sizeDelta = new Vector2(jinduText.preferredWidth + 20f, jinduBox.sizeDelta.y);
		chenghuBox.sizeDelta = new Vector2(chenghuText.preferredWidth + 20f, chenghuBox.sizeDelta.y);
	}

	public Image xunzhangIcon;

	public RectTransform jinduBox;

	public Text jinduText;

	public Text chenghuText;

	public RectTransform chenghuBox;

	public GameObject[] iconObjs;
}
