/// <summary>
/// A piece of clothing the player wears, made from an item.
/// </summary>
public class Clothes
{
}
