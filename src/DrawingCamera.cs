/// <summary>
/// The camera's close view of the frozen player.
/// </summary>
public static class DrawingCamera
{
	public static bool isOn;

	public static float frozenSize = 3f;

	public static void ZoomFrozen()
	{
		CameraMove.instance.mainCam.orthographicSize = frozenSize;
	}
}
