using System.Collections.Generic;

namespace NetDataProcess.MelviRo
{
	/// <summary>
	/// The other players of an online game. With no connection here, the throws meant for them are
	/// kept in the order they were made.
	/// </summary>
	public class OtherPlayerMgr
	{
		private static OtherPlayerMgr instance = new OtherPlayerMgr();

		public List<ThrowArrowMsg> throwArrows = new List<ThrowArrowMsg>();

		public static OtherPlayerMgr Instance()
		{
			return instance;
		}

		public void ThrowArrow(ThrowArrowMsg msg)
		{
			throwArrows.Add(msg);
		}
	}
}
