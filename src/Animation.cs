/// <summary>
/// The names of the animations, as the numbers the flow carries.
/// </summary>
public class Animation
{
	public static int StringToHash(string name)
	{
		int hash = 0;
		foreach (char c in name)
		{
			hash = hash * 31 + c;
		}
		return hash;
	}
}
