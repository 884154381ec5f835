using UnityEngine;

/// <summary>
/// The home's power board, over a zoomed home scene.
/// </summary>
public class IndexHomePower : MonoBehaviour
{
	public void BeginSaveData()
	{
		PlayerManager.instance.SaveGold();
		PlayerManager.instance.SaveDotReviveAll();
	}

	/// <summary>
	/// Hides the board and zooms the home scene's camera back.
	/// </summary>
	public void HideHomePowerToBack(int delay)
	{
		gameObject.SetActive(false);
		Main.Instance.homeSceneCamera.orthographicSize = Main.Instance.homeScene.GetComponent<HomeScene>().orthoSize;
	}
}
