using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The quest panel and the progress steps it has been given.
/// </summary>
public class QuestPanel : MonoBehaviour
{
	public static QuestPanel instance;

	public List<int> taskProcess = new List<int>();

	private void Awake()
	{
		instance = this;
	}

	public void AddTaskProcess(int id)
	{
		this.taskProcess.Add(id);
	}
}
