using UnityEngine;

/// <summary>
/// A person at the head of a stair, and what they are doing.
/// </summary>
public class StairHead : MonoBehaviour
{
	public enum NowManStatus
	{
		walking,
		looking
	}

	public NowManStatus nowManStatus;
}
