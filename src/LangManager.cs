using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's texts in each Language, read from the Lang table: a line holds a key, then its text in
/// Chinese, English and traditional Chinese, split by tabs. A key is a LangKey or Tag name, or the
/// number of a menu string.
/// </summary>
public class LangManager : MonoBehaviour
{
	public static LangManager instance;

	private Dictionary<string, string[]> contents = new Dictionary<string, string[]>();

	private void Awake()
	{
		instance = this;
		foreach (string line in Resources.Load<TextAsset>("Lang").text.Split('\n'))
		{
			string[] cells = line.TrimEnd('\r').Split('\t');
			if (cells.Length > 3)
			{
				contents[cells[0]] = cells;
			}
		}
	}

	public Language GetCurrentLang()
	{
		return (Language)PlayerManager.instance.lasData.langType;
	}

	/// <summary>
	/// A key the table lacks is shown as it is.
	/// </summary>
	public string GetContent(string key)
	{
		string[] cells;
		if (!contents.TryGetValue(key, out cells))
		{
			return key;
		}
		return cells[1 + (int)GetCurrentLang()];
	}

	/// <summary>
	/// A menu string's number is a LangKey unless the table gives the number a text of its own.
	/// </summary>
	public string GetContent(int index)
	{
		return contents.ContainsKey(index.ToString()) ? GetContent(index.ToString()) : GetContent(((LangKey)index).ToString());
	}

	public string GetContent(int index, int attachNum)
	{
		return GetContent(index).Replace("{0}", attachNum.ToString());
	}
}

public static class LangKeyExtensions
{
	public static void ResetTextLang(this LangKey key, Text text)
	{
		text.text = LangManager.instance.GetContent(key.ToString());
	}
}
