using UnityEngine;

/// <summary>
/// Counts a play event. No statistics service is here, so the event goes to the log.
/// </summary>
public class DataStatisticsMsg
{
	public void SendMessage(DataStatisticsType type)
	{
		Debug.Log("statistics: " + type);
	}
}
