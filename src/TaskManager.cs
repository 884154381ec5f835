using System;
using System.Collections.Generic;
using GameWork;
using UnityEngine;

/// <summary>
/// The quest's task nodes: which are current, the message and the hint steps shown for them.
/// </summary>
public class TaskManager : MonoBehaviour
{
	public static TaskManager Instance;

	public InTaskMsg inTaskMsg;

	public TaskNode taskNode = new TaskNode();

	public List<string> footsteps = new List<string>();

	private HashSet<string> nodes = new HashSet<string>();

	private void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// The current nodes named node.
	/// </summary>
	public string[] CheckTaskByNodeName(string node)
	{
		return this.nodes.Contains(node) ? new string[] { node } : new string[0];
	}

	public void TaskEnd(string node)
	{
		this.nodes.Remove(node);
	}

	public bool InTask(string node)
	{
		return this.nodes.Contains(node);
	}

	public bool CheckValue(string key)
	{
		return TaskInBag.clickValues.TryGetValue(key, out bool value) && value;
	}

	public void AddTaskFootstep(string step, float delay, Vector2 offset, Rect area)
	{
		this.footsteps.Add(step);
	}

	public void AddTaskFootstep(string step, float delay, GameObject target, Rect area)
	{
		this.footsteps.Add(step);
	}

	/// <summary>
	/// The node of the hint person with the thing becomes current.
	/// </summary>
	public void AddTaskSpriteNpc(string node, float delay, int wuping, Rect area)
	{
		this.nodes.Add(node);
	}

	/// <summary>
	/// A current node is finished; any other becomes current.
	/// </summary>
	public void TaskNodeInbag(string node, bool save, bool show, GameObject target, Rect area, Action onDone)
	{
		if (!this.nodes.Remove(node))
		{
			this.nodes.Add(node);
		}
		if (onDone != null)
		{
			onDone();
		}
	}

	/// <summary>
	/// The node of staying in the area becomes current.
	/// </summary>
	public void TaskNodeTargetAreaStay(string node, Rect stayArea, bool save, bool show, bool once, GameObject target, Rect area, Action onDone)
	{
		this.nodes.Add(node);
		if (onDone != null)
		{
			onDone();
		}
	}
}
