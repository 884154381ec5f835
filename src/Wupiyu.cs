/// <summary>The hawk a crystal summons; level3TextureForce 0 is its plain look.</summary>
public class Wupiyu : BaseWupi
{
	public int level3TextureForce;
}
