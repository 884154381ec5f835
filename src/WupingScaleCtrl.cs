/// <summary>
/// The scale chosen for the next thing placed from the world.
/// </summary>
public class WupingScaleCtrl
{
	public static float scale = 1f;

	public static float GetScaleAndPlayCircle()
	{
		return scale;
	}
}
