using UnityEngine;

/// <summary>The companion AI of the gourd mountain; busy while it is doing a job for the player.</summary>
public class WangZaiLiliAi : MonoBehaviour
{
	public bool isDoingSomething;
}
