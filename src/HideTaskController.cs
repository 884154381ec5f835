/// <summary>
/// The stages of the gourd-gem and seven-gem quests.
/// </summary>
public static class HideTaskController
{
	/// <summary>
	/// 0 while gems are put into the gourds, 1 while the gourds are shaken.
	/// </summary>
	public static int huluBaoshiGetState;

	/// <summary>
	/// Per end of the map, 1 once its gourd's gem is taken.
	/// </summary>
	public static int[] huluBaoshiState = new int[10];

	public static bool isBrithday;

	/// <summary>
	/// The number of the gem fished out, 0 before one is.
	/// </summary>
	public static int sevenBaoshiState;

	public static int bociwanaChuansanjiaMaroonedState;

	public static int bociwanaCsjMiguanStoneState;

	public static int wangbinguluChuansanjiaMonkeyState;
}
