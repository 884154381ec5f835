using System;
using System.Collections;
using UnityEngine;

/// <summary>Timed helpers for the creatures' coroutines and their queued targets.</summary>
public class SimpleMethods
{
	/// <summary>
	/// Waits each delay in turn and reports its index, then reports times.Length once all have passed.
	/// </summary>
	public IEnumerator TimedTaskModel(int[] times, Action<int> task)
	{
		for (int i = 0; i < times.Length; i++)
		{
			yield return new WaitForSeconds(times[i]);
			task(i);
		}
		task(times.Length);
	}

	public IEnumerator TimedTaskSingle(float time, Tools.BoolFunc func)
	{
		yield return new WaitForSeconds(time);
		func();
	}

	public void RemoveSingleAnimalData(string key)
	{
		GameStorage.inst.animalsDict.Remove(key);
	}
}
