using UnityEngine;

/// <summary>
/// The end of a stage: its board, with the kind of end it shows.
/// </summary>
public class ShowEndShow : MonoBehaviour
{
	public static ShowEndShow instance;

	public GameObject endBoard;

	public string endType;

	private void Awake()
	{
		instance = this;
	}

	public void ShowEnd(string type)
	{
		endType = type;
		endBoard.SetActive(true);
	}
}
