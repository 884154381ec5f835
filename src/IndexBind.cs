using UnityEngine;

/// <summary>
/// A row of pages of which one shows at a time.
/// </summary>
public class IndexBind : MonoBehaviour
{
	public GameObject[] indexes;

	public HomeIntroduceBoard homeIntroduceBoard;

	public void ShowIndex(int index)
	{
		for (int i = 0; i < indexes.Length; i++)
		{
			indexes[i].SetActive(i == index);
		}
	}

	public void CloseIndex()
	{
		ShowIndex(-1);
	}
}
