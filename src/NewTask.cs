using UnityEngine;

/// <summary>
/// The task button, shown when a task is waiting.
/// </summary>
public class NewTask : MonoBehaviour
{
	public static NewTask instance;

	private void Awake()
	{
		instance = this;
	}

	public void CheckTaskBtnShow()
	{
	}
}
