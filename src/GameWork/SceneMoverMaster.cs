namespace GameWork
{
	/// <summary>
	/// Whether the scene is moving from one level to another.
	/// </summary>
	public class SceneMoverMaster
	{
		public static SceneMoverMaster Instance = new SceneMoverMaster();

		public bool movingLevel;

		public bool NowMovingLevel()
		{
			return this.movingLevel;
		}
	}
}
