using System.Collections.Generic;

/// <summary>
/// The player's last saved data, as PlayerManager loads it.
/// </summary>
public class LasData
{
	public int GOLD;
	public List<int> BUY_itemIds;
	public List<int> BUY_hats;
	public int langType;
	public bool DOT_autoSaveFinishTask;
	public bool DOT_autoSaveOverNight;
	public int FT_soundSetting;
	public int FT_fps;

	/// <summary>
	/// The skills the player has are the shop things bought.
	/// </summary>
	public List<int> GetHaveTinengs()
	{
		return BUY_itemIds;
	}
}
