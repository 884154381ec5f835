/// <summary>
/// Play settings.
/// </summary>
public static class BaseParam
{
	public static bool isEasyPlay;
}
