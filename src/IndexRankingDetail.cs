using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Detail card for one ranking entry, with medal progress per skill and a polygon skill chart.
/// </summary>
public class IndexRankingDetail : MonoBehaviour
{
	public void ShowDetail(RankingInfo rankingInfo, bool isYou)
	{
	}

	private IEnumerator LazyLoadBox()
	{
		return null;
	}

	public void CloseDetail()
	{
	}

	private void InitWangzhuangTu(RankingInfo rankingInfo)
	{
	}

	public Text rankingText;

	public Text nameText;

	public Text dayText;

	public Text scoreText;

	public Image sceneIcon;

	public Text sceneNameText;

	public RectTransform rankingBox;

	public RectTransform dayBox;

	public RectTransform scoreBox;

	public Image jiangbeiIcon;

	public Image attackAnimalIcon;

	public GameObject isYouObj;

	public GameObject backObj;

	public GameObject frontObj;

	public IndexRankingDetailXunzhang cookXunzhang;

	public IndexRankingDetailXunzhang plantXunzhang;

	public IndexRankingDetailXunzhang huntXunzhang;

	public IndexRankingDetailXunzhang catchXunzhang;

	public Text dieText;

	/// <summary>
	/// Per-axis maximums and a floor used to scale the chart; all start at zero.
	/// </summary>
	private float shengchunMax;

	private float huntMax;

	private float catchMax;

	private float plantMax;

	private float cookMax;

	private float middleMin;

	/// <summary>
	/// Chart drawn from the five values above.
	/// </summary>
	public PolygonImage polyImage;
}
