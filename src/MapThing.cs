using UnityEngine;

/// <summary>
/// A thing shown on the maps. The first five are the kinds of place things (their order is kept);
/// the minimap makes one for each of its icons, with the icon's tag, the icon's transform, the
/// object it follows in the world and its type (1 item, 2 person, 4 animal).
/// </summary>
public class MapThing
{
	public static readonly MapThing Home = new MapThing();

	public static readonly MapThing Lubiao = new MapThing();

	public static readonly MapThing Water = new MapThing();

	public static readonly MapThing Sea = new MapThing();

	public static readonly MapThing Fengbiao = new MapThing();

	public string goodTag;

	public int goodType;

	public Transform mapPos;

	public GameObject scriptGameObj;
}
