/// <summary>The game's global states the creatures read: the animals' state, the game state, the posted event and the catch.</summary>
public static class Global
{
	public static int animalState;

	public static int gameState;

	public static int postEvent;

	public static int catchSiji;
}
