using System.IO;
using UnityEngine;

/// <summary>
/// The map's save as the pause and game-over boards use it: saving it, by hand or on its own, the
/// file it is kept in, and the news of the day that the game-over board shows by the hour.
/// </summary>
public class JsonManager
{
	public static JsonManager instance = new JsonManager();

	/// <summary>
	/// True while the save running is one the game makes on its own.
	/// </summary>
	public bool autoSave;

	public string saveGamePace = "/";

	public string privateId = "";

	public IntTime[] tutorialTime = NewTimes();

	public int[] dayIncome = new int[21];

	public int[] gameSceneIcon = new int[10];

	public string[] newsIcon = new string[10];

	public string[] gameSceneTopNews = new string[10];

	public string[] gameSceneBottomNews = new string[10];

	/// <summary>
	/// The file the map's save is kept in.
	/// </summary>
	public string myJsonString
	{
		get { return Path.Combine(Application.persistentDataPath, "place" + GameData.gameLevel + ".db"); }
	}

	private static IntTime[] NewTimes()
	{
		IntTime[] times = new IntTime[10];
		for (int i = 0; i < times.Length; i++)
		{
			times[i] = new IntTime();
		}
		return times;
	}

	/// <summary>
	/// Saves the map through the place's own save and tells the pause board that it is done.
	/// </summary>
	public void SaveGame()
	{
		PlaceManager.instance.SaveChangeDataObj();
		ExitManager.instance.SendMessage(autoSave ? "AutoSaveGameSuccess" : "SaveGameSuccess");
	}

	/// <summary>
	/// Plays the saved game of that id again.
	/// </summary>
	public void LoadGame(string id)
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlay");
	}

	/// <summary>
	/// Ends the game: its clock stops and its file is dropped, so the map's next game starts anew.
	/// </summary>
	public void LoadEndGameNextFile()
	{
		GameTimeManager.instance.gameStatus = "end";
		Mono.Data.Sqlite.SqliteConnection.ClearAllPools();
		File.Delete(myJsonString);
	}
}
