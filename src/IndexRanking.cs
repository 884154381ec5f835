/*
 * Drives the ranking screen: on open it builds one selectable tab per stage, then for the chosen
 * level it uploads the player's result if they have one, fetches the ranking list and fills a
 * pooled set of row views. Tabs call back into LoadMyRanking when clicked, and selectThis is the
 * shared marker of the current level. Late server replies for a level that is no longer selected
 * are dropped. Row clicks reach OpenRankingDetail, which hands the entry to the detail panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IndexRanking : BaseIndex
{
	public override void OpenIndex()
	{
		// Tabs are built only on the first open. Later opens reuse them and restore the earlier
		// selection, or fall back to totalLevels[0, 0] raised to at least 1.
		if (rankingTitles.Count == 0)
		{
			ShowTheSceneTitle();
		}
		StartCoroutine(LazySelectTop());
		LoadMyRanking(selectThis != null ? selectThis.myLevel : Mathf.Max(1, Service.Instance.account.totalLevels[0, 0]));
	}

	private IEnumerator LazySelectTop()
	{
		grid.transform.localPosition = new Vector3(0, 959, 0);
		yield break;
	}

	public void ShowTheSceneTitle()
	{
		for (int level = 1; level <= StaticData.totalLevels.Length; level++)
		{
			IndexRankingTitle title = Instantiate(Resources.Load(sceneTitlePrefab) as GameObject, grid).GetComponent<IndexRankingTitle>();
			title.SetRankingTitle(level, this);
			rankingTitles.Add(title);
		}
	}

	public override void CloseIndex()
	{
		rankingDetail.CloseDetail();
	}

	public override void ResetLangContext()
	{
		for (int i = 0; i < langTexts.Length; i++)
		{
			langTexts[i].text.text = GameManager_Build.GetLocalStr((int)langTexts[i].langKey);
		}
		for (int i = 0; i < rankingTitles.Count; i++)
		{
			rankingTitles[i].ResetLang();
		}
	}

	public void LoadMyRanking(int level)
	{
		for (int i = 0; i < rankingTitles.Count; i++)
		{
			if (rankingTitles[i].myLevel == level)
			{
				// selectThis is set before SelectThis() runs, so the tab sees itself as already
				// selected and doesn't call LoadMyRanking again.
				selectThis = rankingTitles[i];
				rankingTitles[i].SelectThis();
			}
			else
			{
				rankingTitles[i].NotSelect();
			}
		}
		imageSceneIcon.sprite = Resources.Load<Sprite>("ConfigRes/bg/big_scene_" + level);
		sceneTitle.text = selectThis.sceneTitle.text;
		waitText.gameObject.SetActive(true);
		waitText.text = GameManager_Build.GetLocalStr((int)LangKey.DataLoading);
		// Shows a placeholder for the player's own row and hides every pooled row until the reply
		// arrives.
		myRankingContent.WaitLoad(level);
		for (int i = 0; i < otherRankingList.Count; i++)
		{
			otherRankingList[i].gameObject.SetActive(false);
		}
		StartCoroutine(RequestRanking(GameData.accountInfo, level));
	}

	private IEnumerator RequestRanking(AccountInfo account, int level)
	{
		HttpService http = Service.Instance.httpService;
		int dayNum = Service.Instance.account.totalLevels[0, level];
		// An upload is sent only when the player has a nonzero day count for this level. The list
		// request follows either way.
		if (dayNum > 0)
		{
			yield return StartCoroutine(http.RequestParams(RankManager.UploadParams(account, level, dayNum), "/f_upload_ranking", false, false));
		}
		yield return StartCoroutine(http.RequestParams("?level=" + level + "&uid=" + account.id, "/f_ranking_list", false, false));
		// If the player switched levels while waiting, this reply belongs to an older selection
		// and is discarded without touching the view.
		if (selectThis.myLevel != level)
		{
			yield break;
		}
		if (http.resultNode == null || http.resultNode["code"].AsInt != 0)
		{
			waitText.text = GameManager_Build.GetLocalStr((int)LangKey.ServiceNoReply);
			yield break;
		}
		MyRankingInfo data = JsonUtility.FromJson<MyRankingInfo>(http.resultNode["data"].ToString());
		if (GameData.rankingInfo == null)
		{
			GameData.rankingInfo = new Dictionary<int, MyRankingInfo>();
		}
		// Caches the reply per level, replacing any earlier one for the same level.
		GameData.rankingInfo[level] = data;
		ShowTheRanking(data, account);
	}

	private void ShowTheRanking(MyRankingInfo data, AccountInfo account)
	{
		waitText.gameObject.SetActive(false);
		if (data.myRanking != null)
		{
			myRankingContent.LoadTheData(data.myRanking, true, this);
		}
		// Grows the row pool to the list size and reuses it. With 3 rows and 5 entries, two rows
		// are added; a later list of 2 entries fills rows 0–1 and hides rows 2–4.
		for (int i = otherRankingList.Count; i < data.totalRanking.Count; i++)
		{
			otherRankingList.Add(Instantiate(Resources.Load(sceneContentPrefab) as GameObject, contentGrid).GetComponent<IndexRankingContent>());
		}
		for (int i = 0; i < otherRankingList.Count; i++)
		{
			if (i < data.totalRanking.Count)
			{
				otherRankingList[i].LoadTheData(data.totalRanking[i], data.totalRanking[i].uid == account.id, this);
			}
			else
			{
				otherRankingList[i].gameObject.SetActive(false);
			}
		}
		StartCoroutine(LazySelectContentTop());
	}

	private IEnumerator LazySelectContentTop()
	{
		contentGrid.transform.localPosition = new Vector3(0, 0, 0);
		yield break;
	}

	public void OpenRankingDetail(RankingInfo info, bool isYou)
	{
		rankingDetail.ShowDetail(info, isYou);
	}

	public Transform grid;

	public ScrollRect scroRect;

	public LangTextCls[] langTexts;

	private string sceneTitlePrefab = "IndexRankingTitle";

	private List<IndexRankingTitle> rankingTitles = new List<IndexRankingTitle>();

	public IndexRankingTitle selectThis;

	public Image imageSceneIcon;

	public Text sceneTitle;

	public IndexRankingContent myRankingContent;

	public List<IndexRankingContent> otherRankingList = new List<IndexRankingContent>();

	public Text waitText;

	private string sceneContentPrefab = "IndexRankingContent";

	public Transform contentGrid;

	public ScrollRect scroContentRect;

	public IndexRankingDetail rankingDetail;
}
