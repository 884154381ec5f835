using UnityEngine;

/// <summary>
/// The home menu: its panels and the board that shows a shop item big.
/// </summary>
public class IndexManager : MonoBehaviour
{
	public ItemBigShow itemBigShow;

	/// <summary>
	/// Opens a panel; param is the entry it shows, for the panels that show one.
	/// </summary>
	public void OpenIndex(BaseIndex index, int param)
	{
		index.gameObject.SetActive(true);
		index.ResetLangContext();
		index.OpenIndexByInt(param);
	}

	public void CloseIndex(BaseIndex index)
	{
		index.CloseIndex();
		index.gameObject.SetActive(false);
	}
}
