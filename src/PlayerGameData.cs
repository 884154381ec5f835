using System.Collections.Generic;

/// <summary>The player's data of the game being played: the traps taken back and what the player has won.</summary>
public class PlayerGameData
{
	public static PlayerGameData playerGameData = new PlayerGameData();

	public List<string> huishouWufangWupingIds = new List<string>();

	public bool canGuild;

	public bool gotWuziHand;
}
