using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The home board: its pages, and the number of the map the player is on.
/// </summary>
public class IndexHome : MonoBehaviour
{
	public IndexBind indexBind;

	public Text stageNumText;

	public void UpdateHomeStageNum()
	{
		stageNumText.text = Service.Instance.account.totalLevels[0, 0].ToString();
	}
}
