using UnityEngine;

/// <summary>
/// The old man's grave marker, with its two spots, the grave and the points it moves between.
/// </summary>
public class HideTaskOldmanFengmuWupi : MonoBehaviour
{
	public Transform set1Points;

	public GameObject set2Points;

	public Transform fenmuTransform;

	public Transform fenmuPoint2;

	public GameObject point1;

	public GameObject point2;

	public Transform speTransform;

	public Transform spePoint2;
}
