using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One stage tab; myLevel identifies which stage it shows.
/// </summary>
public class IndexRankingTitle : MonoBehaviour
{
	public void SetRankingTitle(int level, IndexRanking index)
	{
	}

	public void ResetLang()
	{
	}

	public void SelectThis()
	{
	}

	public void NotSelect()
	{
	}

	public Text dayText;

	public Text sceneTitle;

	public Image sceneImage;

	public int myLevel;

	/// <summary>
	/// Images recoloured to show whether the tab is selected.
	/// </summary>
	public Image[] otherImages;

	private IndexRanking indexRanking;
}
