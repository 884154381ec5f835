using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Counts the things the player did, by number.
/// </summary>
public class CounterManager : MonoBehaviour
{
	public static CounterManager instance;

	private Dictionary<int, int> counters = new Dictionary<int, int>();

	private void Awake()
	{
		instance = this;
	}

	public void AddCounter(int id, int num)
	{
		counters[id] = GetCounter(id) + num;
	}

	public int GetCounter(int id)
	{
		int num;
		return counters.TryGetValue(id, out num) ? num : 0;
	}
}
