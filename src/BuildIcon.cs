using UnityEngine;

/// <summary>
/// A building's place on the map board: where it stands (ditu), measured against the corners of its
/// area (more to less across, topY to downY down).
/// </summary>
public class BuildIcon : MonoBehaviour
{
	public Transform ditu;

	public Transform more;

	public Transform less;

	public Transform topY;

	public Transform downY;
}
