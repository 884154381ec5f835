/// <summary>The wolf a crystal summons; level3TextureForce 0 is its plain look.</summary>
public class Wuquan : BaseWupi
{
	public int level3TextureForce;
}
