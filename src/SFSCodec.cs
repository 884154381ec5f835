using UnityEngine;

/// <summary>
/// The game's debug output.
/// </summary>
public static class SFSCodec
{
	public static void DebugDog(string message)
	{
		Debug.Log(message);
	}

	public static void DebugDog(string message, object value)
	{
		Debug.Log(message + " " + value);
	}
}
