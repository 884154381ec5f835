using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows short tips over the play scene, each for two seconds, and the picture of a thing just got.
/// </summary>
public class TipCanvas : MonoBehaviour
{
	public static TipCanvas instance;

	public Image newWupingImage;

	private void Awake()
	{
		instance = this;
	}

	public void AddTipText(string str)
	{
		GameObject tip = new GameObject("tip");
		tip.transform.SetParent(transform, false);
		tip.AddComponent<Text>().text = str;
		Destroy(tip, 2f);
	}

	public void newAddWuping(Sprite sprite)
	{
		newWupingImage.sprite = sprite;
	}
}
