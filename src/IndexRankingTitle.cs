/*
 * One selectable stage tab. SetRankingTitle binds it to a level and to IndexRanking, a click asks
 * the screen to load that level, and the screen then sets every tab's selected or dimmed look.
 */
using UnityEngine;
using UnityEngine.UI;

public class IndexRankingTitle : MonoBehaviour
{
	public void SetRankingTitle(int level, IndexRanking index)
	{
		myLevel = level;
		indexRanking = index;
		sceneImage.sprite = Resources.Load<Sprite>("ConfigRes/bg/big_scene_" + level);
		GetComponent<Button>().onClick.AddListener(SelectThis);
		ResetLang();
		NotSelect();
	}

	public void ResetLang()
	{
		sceneTitle.text = LangManager.instance.GetContent("stage_title_" + myLevel);
		dayText.text = StaticData.totalLevels[myLevel - 1].clearNeedScore + Tag.day.GetInnerText();
	}

	public void SelectThis()
	{
		for (int i = 0; i < otherImages.Length; i++)
		{
			otherImages[i].color = Color.white;
		}
		// Reloading is skipped when this tab is already current, which also stops the call from
		// LoadMyRanking back into this method from looping.
		if (indexRanking.selectThis != this)
		{
			indexRanking.LoadMyRanking(myLevel);
		}
	}

	public void NotSelect()
	{
		for (int i = 0; i < otherImages.Length; i++)
		{
			otherImages[i].color = Color.gray;
		}
	}

	public Text dayText;

	public Text sceneTitle;

	public Image sceneImage;

	public int myLevel;

	public Image[] otherImages;

	private IndexRanking indexRanking;
}
