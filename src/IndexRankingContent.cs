using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row in the ranking list; isYou marks the player's own row.
/// </summary>
public class IndexRankingContent : MonoBehaviour
{
	public void OpenDetail()
	{
	}

	public void LoadTheData(RankingInfo rankingInfo, bool isYou, IndexRanking index)
	{
	}

	public void WaitLoad(int level)
	{
	}

	private IEnumerator LazyLoadBox()
	{
		return null;
	}

	private void InitXunzhang(RankingInfo rankingInfo)
	{
	}

	public Text rankingText;

	public Text nameText;

	public Text dayText;

	public Text scoreText;

	private bool canClick;

	/// <summary>
	/// Starts true, so a new row counts as waiting for its load until told otherwise.
	/// </summary>
	private bool hasWaitLoad = true;

	private int uid;

	public RectTransform rankingBox;

	public RectTransform dayBox;

	public RectTransform scoreBox;

	public Image attackAnimalIcon;

	private RankingInfo selfRanking;

	/// <summary>
	/// Teal background for the player's own row; each channel is a byte over 255, e.g. 104/255 ≈
	/// 0.4078.
	/// </summary>
	private Color myBackColor = new Color(0.40784314f, 0.83921564f, 0.8784314f, 1f);

	/// <summary>
	/// Pale yellow background for other players' rows; red is full 255/255.
	/// </summary>
	private Color otherBackColor = new Color(1f, 0.9098039f, 0.63529414f, 1f);

	public Image backImageBox;

	public Image jiangbeiIcon;

	public Image cookIcon;

	public Image plantIcon;

	public Image catchIcon;

	public Image huntIcon;

	private bool myIsYou;

	private IndexRanking indexRaning;
}
