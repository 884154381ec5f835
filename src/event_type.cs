/// <summary>
/// The kinds of events in the player's flow.
/// </summary>
public enum event_type
{
	atk_animal
}
