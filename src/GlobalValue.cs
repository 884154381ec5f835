using System.Collections.Generic;

/// <summary>
/// The game's hidden string table and its numbered global flags.
/// </summary>
public static class GlobalValue
{
	private static Dictionary<int, int> values = new Dictionary<int, int>();

	public static string GetStr(int id)
	{
		return id.ToString();
	}

	public static int Get(int id, string caller)
	{
		return values.TryGetValue(id, out int value) ? value : 0;
	}

	public static void Set(int id, int value, string caller)
	{
		values[id] = value;
	}
}
