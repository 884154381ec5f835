namespace Ghost.Utils
{
	/// <summary>The Odin levels' scene: how long a thing it freezes stays frozen.</summary>
	public class SceneBuilder
	{
		public static SceneBuilder Instance = new SceneBuilder();

		public float frozenTime = 3f;

		public float BeFrozen()
		{
			return frozenTime;
		}
	}
}
