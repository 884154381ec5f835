namespace Wuzi
{
	/// <summary>
	/// The models of the flying weapons.
	/// </summary>
	public enum WuziModelType
	{
		Boomerang
	}
}
