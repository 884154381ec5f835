using UnityEngine;

public class PlayLangEnity : MonoBehaviour
{
	private void Awake()
	{
	}

	/// <summary>
	/// Unity fills this array in the Inspector only if LangTextCls is a serializable type.
	/// </summary>
	public LangTextCls[] langTexts;
}
