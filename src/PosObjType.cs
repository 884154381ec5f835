using UnityEngine;

/// <summary>
/// How dangerous an animal is: the escapes from traps it gets.
/// </summary>
public class PosObjType : MonoBehaviour
{
	public int dangerValue;

	public bool isInCave;

	/// <summary>
	/// The point the place stands for, and how far around it it reaches.
	/// </summary>
	public Vector3 point;

	public float selfRadius;

	public bool birdDisable;

	/// <summary>
	/// Birds no longer come to this place.
	/// </summary>
	public void SetTypeBirdDisable()
	{
		birdDisable = true;
	}
}
