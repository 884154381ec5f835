using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The board that introduces a part of the home menu the first time the player reaches it.
/// </summary>
public class HomeIntroduceBoard : MonoBehaviour
{
	public Text introduceText;

	public void StartIntroduce(int index)
	{
		gameObject.SetActive(true);
		introduceText.text = LangManager.instance.GetContent("introduce_" + index);
	}

	public void CloseIntroduce()
	{
		gameObject.SetActive(false);
	}
}
