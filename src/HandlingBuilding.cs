using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The grid of a built place: which object and building id stand at each index, and their saved status.
/// </summary>
public class HandlingBuilding : MonoBehaviour
{
	public const string OBJ_STATUS_KEY = "status";

	public Dictionary<int, GameObject> objs = new Dictionary<int, GameObject>();

	public Dictionary<int, string> ids = new Dictionary<int, string>();

	public Dictionary<int, Dictionary<string, string>> objStatus = new Dictionary<int, Dictionary<string, string>>();

	public int GetIndex(GameObject obj)
	{
		foreach (var pair in objs)
		{
			if (pair.Value == obj)
			{
				return pair.Key;
			}
		}
		return -1;
	}

	public string GetIdByIndex(int index)
	{
		string id;
		return ids.TryGetValue(index, out id) ? id : string.Empty;
	}

	public void RefreshObjStatus(Vector3 pos, string key, string value)
	{
		var index = (int)pos.x * 100 + (int)pos.z;
		if (!objStatus.ContainsKey(index))
		{
			objStatus[index] = new Dictionary<string, string>();
		}
		objStatus[index][key] = value;
	}
}
