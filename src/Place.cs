/// <summary>
/// Where a placed thing comes from.
/// </summary>
public enum Place
{
	WuPingBag
}
