/// <summary>
/// The player's perks.
/// </summary>
public enum PerkType
{
	FastHands
}
