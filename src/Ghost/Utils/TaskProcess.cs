namespace Ghost.Utils
{
	/// <summary>The progress through the Odin levels: the steps made in the game and the levels passed.</summary>
	public class TaskProcess
	{
		public static TaskProcess Instance = new TaskProcess();

		public int gameProcess;

		public int passedLevels;

		public string currentLevelSence = "HideTaskOdinLevel2";

		public void MixGameProcess()
		{
			gameProcess++;
		}

		/// <summary>
		/// A pass of the current level makes the next one current; a level passed out of turn leaves it.
		/// </summary>
		public void PassLevel(int level)
		{
			passedLevels++;
			if (currentLevelSence == "HideTaskOdinLevel" + level)
			{
				currentLevelSence = "HideTaskOdinLevel" + (level + 1);
			}
		}

		public System.Collections.IEnumerator LoadNextGame()
		{
			yield return null;
			PassLevel(int.Parse(currentLevelSence.Replace("HideTaskOdinLevel", "")));
		}
	}
}
