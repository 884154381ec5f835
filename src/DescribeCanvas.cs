using UnityEngine;

/// <summary>
/// The bag's board of texts: its top buttons, the reading board, and the messages.
/// </summary>
public class DescribeCanvas : MonoBehaviour
{
	public static DescribeCanvas instance;

	public TextLanguage textLanguage = new TextLanguage();

	private void Awake()
	{
		instance = this;
	}
}
