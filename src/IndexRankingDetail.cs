/*
 * Shows the detail panel for one ranking entry. It first draws the summary from the row that was
 * clicked, then requests the full record from the server and redraws with it. shownInfo marks
 * which entry is on screen, so a reply for an entry the user has since replaced is ignored. Medal
 * badges are filled by IndexRankingDetailXunzhang from the shared threshold map.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IndexRankingDetail : MonoBehaviour
{
	public void ShowDetail(RankingInfo rankingInfo, bool isYou)
	{
		gameObject.SetActive(true);
		shownInfo = rankingInfo;
		// isYouObj marks the panel when the entry is the player's own.
		isYouObj.SetActive(isYou);
		ShowInfo(rankingInfo);
		StartCoroutine(LazyLoadBox());
	}

	private IEnumerator LazyLoadBox()
	{
		// The entry is captured before the request, so the reply can be checked against whatever
		// is shown when it arrives.
		RankingInfo asked = shownInfo;
		HttpService http = Service.Instance.httpService;
		yield return StartCoroutine(http.RequestParams("?level=" + asked.level + "&uid=" + asked.uid, "/f_ranking_detail", false, false));
		// A failed request or a nonzero code leaves the summary from the row in place.
		if (shownInfo == asked && http.resultNode != null && http.resultNode["code"].AsInt == 0)
		{
			ShowInfo(JsonUtility.FromJson<RankingInfo>(http.resultNode["data"].ToString()));
		}
	}

	/// <summary>
	/// The medals by the count reached: the icon and the title's text.
	/// </summary>
	private Dictionary<int, string[]> xunzhangMap = new Dictionary<int, string[]>
	{
		{ 1, new string[] { "xunzhang_1", "xunzhang_title_1" } },
		{ 10, new string[] { "xunzhang_2", "xunzhang_title_2" } },
		{ 50, new string[] { "xunzhang_3", "xunzhang_title_3" } },
		{ 100, new string[] { "xunzhang_4", "xunzhang_title_4" } }
	};

	private RankingInfo shownInfo;

	private void ShowInfo(RankingInfo rankingInfo)
	{
		rankingText.text = rankingInfo.ranking.ToString();
		nameText.text = rankingInfo.nickName;
		dayText.text = rankingInfo.dayNum + Tag.day.GetInnerText();
		scoreText.text = rankingInfo.totalScore.ToString();
		dieText.text = rankingInfo.dieNum.ToString();
		// The stage art and title come from the entry's own level field.
		sceneIcon.sprite = Resources.Load<Sprite>("ConfigRes/bg/big_scene_" + rankingInfo.level);
		sceneNameText.text = LangManager.instance.GetContent("stage_title_" + rankingInfo.level);
		jiangbeiIcon.gameObject.SetActive(rankingInfo.ranking <= 3);
		attackAnimalIcon.sprite = Resources.Load<Sprite>("ConfigRes/attack/attack_" + rankingInfo.attackLevel);
		// All four badges share xunzhangMap, so changing a threshold there changes every badge.
		cookXunzhang.SetRankingXunzhang(rankingInfo.cookNum, xunzhangMap);
		plantXunzhang.SetRankingXunzhang(rankingInfo.plantNum, xunzhangMap);
		huntXunzhang.SetRankingXunzhang(rankingInfo.huntNum, xunzhangMap);
		catchXunzhang.SetRankingXunzhang(rankingInfo.catchNum, xunzhangMap);
		InitWangzhuangTu(rankingInfo);
	}

	public void CloseDetail()
	{
		gameObject.SetActive(false);
	}

	private void InitWangzhuangTu(RankingInfo rankingInfo)
	{
		// Levels are 1-based, so the stage's clearNeedScore is read at level - 1. Every maximum is
		// floored at middleMin.
		shengchunMax = Mathf.Max(middleMin, StaticData.totalLevels[rankingInfo.level - 1].clearNeedScore);
		huntMax = Mathf.Max(middleMin, rankingInfo.huntNum);
		catchMax = Mathf.Max(middleMin, rankingInfo.catchNum);
		plantMax = Mathf.Max(middleMin, rankingInfo.plantNum);
		cookMax = Mathf.Max(middleMin, rankingInfo.cookNum);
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

	private float shengchunMax;

	private float huntMax;

	private float catchMax;

	private float plantMax;

	private float cookMax;

	private float middleMin;

	public PolygonImage polyImage;
}
