using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The board that introduces a part of the home menu the first time the player reaches it.
/// </summary>
public class HomeIntroduceBoard : MonoBehaviour
{
	public Text introduceText;

	public void StartIntroduce(int num)
	{
		gameObject.SetActive(true);
		introduceText.text = LangManager.instance.GetContent("introduce_" + num);
	}

	public void CloseIntroduce()
	{
		gameObject.SetActive(false);
	}
}
