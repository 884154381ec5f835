/// <summary>
/// The way the player faces.
/// </summary>
public enum Toward
{
	forward,
	backward,
	left,
	right
}
