/// <summary>
/// A throw at a dolphin, as the other players are told of it.
/// </summary>
public class ThrowArrowMsg
{
	public int Sid;

	public int CurHp;

	public byte Angle;

	public float AddForceXRate;

	public float Distance;
}
