using System.Collections.Generic;

/// <summary>
/// The player's perks and their levels.
/// </summary>
public class PlayerStats
{
	public Dictionary<PerkType, int> perks = new Dictionary<PerkType, int>();

	/// <summary>
	/// How fast, in percent, a wolf runs after the player.
	/// </summary>
	public int GetNormalWolfSpeedPercent()
	{
		return 100;
	}

	public bool HasPerk(PerkType perk)
	{
		return perks.ContainsKey(perk);
	}

	public int GetPerkLevel(PerkType perk)
	{
		int level;
		return perks.TryGetValue(perk, out level) ? level : 0;
	}
}
