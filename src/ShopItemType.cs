/// <summary>
/// A shop entry sells a thing, or gold.
/// </summary>
public enum ShopItemType
{
	thing,
	gold
}
