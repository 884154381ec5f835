using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The dialog box: shows one text of the game's texts by its number.
/// </summary>
public class DialogManager : MonoBehaviour
{
	public static DialogManager instance;

	public GameObject item;

	public Text itemText;

	public bool firstMeetDialog;

	private void Awake()
	{
		instance = this;
		item.SetActive(false);
	}

	public void ShowOneInfo(int id)
	{
		itemText.text = LangManager.instance.GetContent(id);
		item.SetActive(true);
	}
}
