using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Screen that lists one title tab per stage, the player's own ranking row, other players' rows and
/// a detail card.
/// </summary>
public class IndexRanking : BaseIndex
{
	public override void OpenIndex()
	{
	}

	private IEnumerator LazySelectTop()
	{
		return null;
	}

	public void ShowTheSceneTitle()
	{
	}

	public override void CloseIndex()
	{
	}

	public override void ResetLangContext()
	{
	}

	public void LoadMyRanking(int level)
	{
	}

	private IEnumerator RequestRanking(AccountInfo account, int level)
	{
		return null;
	}

	private void ShowTheRanking(MyRankingInfo data, AccountInfo account)
	{
	}

	private IEnumerator LazySelectContentTop()
	{
		return null;
	}

	public void OpenRankingDetail(RankingInfo info, bool isYou)
	{
	}

	public Transform grid;

	public ScrollRect scroRect;

	public LangTextCls[] langTexts;

	/// <summary>
	/// Name of the prefab used for each stage tab, kept in rankingTitles.
	/// </summary>
	private string sceneTitlePrefab = "IndexRankingTitle";

	private List<IndexRankingTitle> rankingTitles = new List<IndexRankingTitle>();

	/// <summary>
	/// The tab currently selected; starts unset until a tab is chosen.
	/// </summary>
	public IndexRankingTitle selectThis;

	public Image imageSceneIcon;

	public Text sceneTitle;

	public IndexRankingContent myRankingContent;

	/// <summary>
	/// Rows for other players, kept apart from myRankingContent so the player's own row is handled
	/// separately.
	/// </summary>
	public List<IndexRankingContent> otherRankingList = new List<IndexRankingContent>();

	public Text waitText;

	/// <summary>
	/// Name of the prefab used for each ranking row under contentGrid.
	/// </summary>
	private string sceneContentPrefab = "IndexRankingContent";

	public Transform contentGrid;

	public ScrollRect scroContentRect;

	public IndexRankingDetail rankingDetail;
}
