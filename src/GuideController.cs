using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The guide and the tasks it has given.
/// </summary>
public class GuideController : MonoBehaviour
{
	public static GuideController instance;

	public List<int> taskList = new List<int>();

	private void Awake()
	{
		instance = this;
	}
}
