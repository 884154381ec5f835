using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The grid of a built place: a thing's index is its cell (x * 100 + z), with the building id and saved status at each index.
/// </summary>
public class HandlingBuilding : MonoBehaviour
{
	public const string OBJ_STATUS_KEY = "status";

	public Dictionary<int, string> ids = new Dictionary<int, string>();

	public Dictionary<int, Dictionary<string, string>> objStatus = new Dictionary<int, Dictionary<string, string>>();

	public int GetIndex(GameObject obj)
	{
		return Mathf.RoundToInt(obj.transform.position.x) * 100 + Mathf.RoundToInt(obj.transform.position.z);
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
