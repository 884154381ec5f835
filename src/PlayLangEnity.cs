/*
 * On Awake, each entry's language key sets the language of its paired text.
 */
using UnityEngine;

public class PlayLangEnity : MonoBehaviour
{
	private void Awake()
	{
		for (int i = 0; i < langTexts.Length; i++)
		{
			langTexts[i].langKey.ResetTextLang(langTexts[i].text);
		}
	}

	public LangTextCls[] langTexts;
}
