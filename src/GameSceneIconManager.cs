using UnityEngine;

/// <summary>
/// The day's news on the game-over board: which one is shown.
/// </summary>
public class GameSceneIconManager : MonoBehaviour
{
	public static GameSceneIconManager instance;

	public int todayNews;

	private void Awake()
	{
		instance = this;
	}

	public void ShowTodayNews(int news)
	{
		todayNews = news;
	}
}
