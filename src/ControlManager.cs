/// <summary>
/// The device's system version: 0 off iOS.
/// </summary>
public static class ControlManager
{
	public static int GetIosVersion()
	{
		return 0;
	}
}
