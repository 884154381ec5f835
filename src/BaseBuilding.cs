/// <summary>
/// The kinds of buildings, as their saves name them.
/// </summary>
public class BaseBuilding
{
	public const int OBJ_TYPE_GUOLVQI = 1;
}
