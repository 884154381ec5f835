using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The panel that tells what is needed or gained, shown at an offset.
/// </summary>
public class UIGetEquip : MonoBehaviour
{
	public static UIGetEquip instance;

	public Text text;

	private void Awake()
	{
		instance = this;
		gameObject.SetActive(false);
	}

	public static UIGetEquip GetInstance()
	{
		return instance;
	}

	public void OpenPanel(string message, Vector2 offset, bool show)
	{
		text.text = message;
		text.rectTransform.anchoredPosition = offset;
		gameObject.SetActive(show);
	}
}
