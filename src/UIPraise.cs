using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The praise shown when a hidden task is done: the praise's text by number, at an offset.
/// </summary>
public class UIPraise : MonoBehaviour
{
	public static UIPraise instance;

	public Text text;

	private void Awake()
	{
		instance = this;
	}

	public static UIPraise GetInstance()
	{
		return instance;
	}

	public void ShowPraise(int id, Vector2 offset)
	{
		text.text = GlobalValue.GetStr(id);
		text.rectTransform.anchoredPosition = offset;
		gameObject.SetActive(true);
	}
}
