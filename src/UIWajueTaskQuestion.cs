using UnityEngine;

/// <summary>
/// The dig task's question panel: its kind, the grid index it asks about, and conversation mode.
/// </summary>
public class UIWajueTaskQuestion : MonoBehaviour
{
	public static UIWajueTaskQuestion instance;

	public int questionType;

	public int extraValue;

	public bool isConversationMode;

	private void Awake()
	{
		instance = this;
		ClosePanel();
	}

	public static UIWajueTaskQuestion GetInstance()
	{
		return instance;
	}

	public void SetExtraValue(int value)
	{
		extraValue = value;
	}

	public void OpenPanel()
	{
		gameObject.SetActive(true);
	}

	public void ClosePanel()
	{
		isConversationMode = false;
		gameObject.SetActive(false);
	}
}
