/// <summary>
/// Three layer names, Ground, Default and Front, numbered from zero in that order.
/// </summary>
public enum SortingLayers
{
	Ground,
	Default,
	Front
}
