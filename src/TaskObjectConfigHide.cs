using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A hidden-task object's settings: its entity kind and the floor stones it names.
/// </summary>
public class TaskObjectConfigHide : MonoBehaviour
{
	public int entityType;

	public Dictionary<string, HideTaskGaoshanFloorStone2> wupingParams = new Dictionary<string, HideTaskGaoshanFloorStone2>();
}
