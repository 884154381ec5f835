using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The current task node: the object that triggered it and its settings by name.
/// </summary>
public class TaskNode
{
	public Transform trigger;

	public Dictionary<string, int> configDic = new Dictionary<string, int>();
}
