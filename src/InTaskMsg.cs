using UnityEngine;

/// <summary>
/// The message shown while in a task.
/// </summary>
public class InTaskMsg : MonoBehaviour
{
	public void StopMsg()
	{
		base.gameObject.SetActive(false);
	}
}
