/// <summary>
/// The joystick's last move.
/// </summary>
public class EasyJoystick
{
	public static EasyJoystick instance = new EasyJoystick();

	public float moveX;

	public float moveY;

	public void SetMove(float x, float y)
	{
		moveX = x;
		moveY = y;
	}
}
