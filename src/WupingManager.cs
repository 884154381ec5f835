using System;

/// <summary>
/// Finds the game's things by name.
/// </summary>
public class WupingManager
{
	public static WupingManager Instance = new WupingManager();

	/// <summary>
	/// The thing of that name; a name the game has no thing of gives -1, which is in no bag.
	/// </summary>
	public Wuping GetWuping(int id)
	{
		return (Wuping)id;
	}

	public Wuping GetWuping(string name)
	{
		Wuping wp;
		return Enum.TryParse(name, out wp) ? wp : (Wuping)(-1);
	}
}
