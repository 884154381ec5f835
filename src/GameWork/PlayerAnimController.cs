namespace GameWork
{
	/// <summary>
	/// The player's animation state: the entity the player is on, 0 for none.
	/// </summary>
	public class PlayerAnimController
	{
		public static PlayerAnimController Instance = new PlayerAnimController();

		public int onEntity;

		public void ResetAction()
		{
			this.onEntity = 0;
		}

		public bool IsOnEntity(int entity)
		{
			return this.onEntity == entity;
		}
	}
}
