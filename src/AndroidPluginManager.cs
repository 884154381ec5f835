/*
 * Holds PrintEventInfo, which accepts an event name and its info text.
 */
using UnityEngine;

public class AndroidPluginManager : MonoBehaviour
{
	public void PrintEventInfo(string eventName, string eventInfo)
	{
	}
}
