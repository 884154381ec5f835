/// <summary>
/// What buying a shop thing gives: a thing to use in the game, or a hat of an event.
/// </summary>
public enum ShopThingType
{
	other,
	event_hat
}

/// <summary>
/// A shop thing's id is its number; every ShopThing is a thing to use in the game.
/// </summary>
public static class ShopThingExtensions
{
	extension(ShopThing shopThing)
	{
		public int id
		{
			get { return (int)shopThing; }
		}

		public ShopThingType thingType
		{
			get { return ShopThingType.other; }
		}
	}
}
