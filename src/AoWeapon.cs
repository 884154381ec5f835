public class AoWeapon
{
	public string key;

	public bool hasWeapon;
}
