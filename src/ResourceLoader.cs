using UnityEngine;

/// <summary>
/// Writes the time at each step of building a scene to the log.
/// </summary>
public class ResourceLoader
{
	private static float lastTime;

	public static void RecordTime(string step)
	{
		Debug.Log(step + " at " + Time.realtimeSinceStartup);
	}

	public static void RecordTimeDelta(string step)
	{
		Debug.Log(step + " after " + (Time.realtimeSinceStartup - lastTime));
		lastTime = Time.realtimeSinceStartup;
	}
}
