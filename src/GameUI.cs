using UnityEngine;

/// <summary>
/// The game's board: it shows whether a chest is open.
/// </summary>
public class GameUI : MonoBehaviour
{
	public GameObject baoxiangState;

	public void SetBaoxiangState()
	{
		baoxiangState.SetActive(!baoxiangState.activeSelf);
	}
}
