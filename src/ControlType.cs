/// <summary>
/// How the player controls the game.
/// </summary>
public enum ControlType
{
	mouse,
	touch
}
