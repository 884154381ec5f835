/*
 * Shows one ranking row. WaitLoad fills a placeholder for the player's own row while data loads,
 * LoadTheData fills the row from a RankingInfo, and a click forwards the entry to IndexRanking's
 * detail panel only after data has been loaded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IndexRankingContent : MonoBehaviour
{
	public void OpenDetail()
	{
		if (canClick)
		{
			indexRanking.OpenRankingDetail(selfRanking, myIsYou);
		}
	}

	public void LoadTheData(RankingInfo rankingInfo, bool isYou, IndexRanking index)
	{
		// indexRanking is null only before the first load, so the click listener is attached once
		// even though the pool reuses this row for many lists.
		if (indexRanking == null)
		{
			GetComponent<Button>().onClick.AddListener(OpenDetail);
		}
		selfRanking = rankingInfo;
		myIsYou = isYou;
		indexRanking = index;
		uid = rankingInfo.uid;
		hasWaitLoad = false;
		canClick = true;
		gameObject.SetActive(true);
		rankingText.text = rankingInfo.ranking.ToString();
		nameText.text = rankingInfo.nickName;
		dayText.text = rankingInfo.dayNum + Tag.day.GetInnerText();
		scoreText.text = rankingInfo.totalScore.ToString();
		// The player's own entry is tinted with myBackColor, and every other row with
		// otherBackColor.
		backImageBox.color = isYou ? myBackColor : otherBackColor;
		attackAnimalIcon.sprite = Resources.Load<Sprite>("ConfigRes/attack/attack_" + rankingInfo.attackLevel);
		InitXunzhang(rankingInfo);
		StartCoroutine(LazyLoadBox());
	}

	public void WaitLoad(int level)
	{
		hasWaitLoad = true;
		// Clicks stay off until LoadTheData supplies an entry, so the detail panel never opens on
		// placeholder text.
		canClick = false;
		gameObject.SetActive(true);
		rankingText.text = "-";
		nameText.text = GameData.accountInfo.nickName;
		dayText.text = Service.Instance.account.totalLevels[0, level] + Tag.day.GetInnerText();
		scoreText.text = "-";
	}

	/// <summary>
	/// Fits the boxes to their texts once they are drawn.
	/// </summary>
	private IEnumerator LazyLoadBox()
	{
		// Waiting one frame lets the texts lay out first, so preferredWidth reflects the new
		// strings. Each box then gets 20 units of padding.
		yield return null;
		rankingBox.sizeDelta = new Vector2(rankingText.preferredWidth + 20f, rankingBox.sizeDelta.y);
		dayBox.sizeDelta = new Vector2(dayText.preferredWidth + 20f, dayBox.sizeDelta.y);
		scoreBox.sizeDelta = new Vector2(scoreText.preferredWidth + 20f, scoreBox.sizeDelta.y);
	}

	private void InitXunzhang(RankingInfo rankingInfo)
	{
		// The trophy shows for ranks 1 to 3, and each activity icon shows once its count is above
		// zero.
		jiangbeiIcon.gameObject.SetActive(rankingInfo.ranking <= 3);
		cookIcon.gameObject.SetActive(rankingInfo.cookNum > 0);
		plantIcon.gameObject.SetActive(rankingInfo.plantNum > 0);
		catchIcon.gameObject.SetActive(rankingInfo.catchNum > 0);
		huntIcon.gameObject.SetActive(rankingInfo.huntNum > 0);
	}

	public Text rankingText;

	public Text nameText;

	public Text dayText;

	public Text scoreText;

	private bool canClick;

	private bool hasWaitLoad = true;

	private int uid;

	public RectTransform rankingBox;

	public RectTransform dayBox;

	public RectTransform scoreBox;

	public Image attackAnimalIcon;

	private RankingInfo selfRanking;

	private Color myBackColor = new Color(0.40784314f, 0.83921564f, 0.8784314f, 1f);

	private Color otherBackColor = new Color(1f, 0.9098039f, 0.63529414f, 1f);

	public Image backImageBox;

	public Image jiangbeiIcon;

	public Image cookIcon;

	public Image plantIcon;

	public Image catchIcon;

	public Image huntIcon;

	private bool myIsYou;

	private IndexRanking indexRanking;
}
