using UnityEngine;

/// <summary>
/// The map of the birds' flight run: the points of the route and the saved index of the next one.
/// </summary>
public class MapControllerBirdFlyRun : MonoBehaviour
{
	public static string flyIndexFlag = "BirdFlyRunIndex";

	public static Vector3[] pointCollection = new Vector3[0];

	/// <summary>
	/// The value step places on from value, going round within min to max.
	/// </summary>
	public static int GetNextValue(int value, int step, int min, int max)
	{
		int count = max - min + 1;
		if (count <= 0)
		{
			return min;
		}
		return min + ((value - min + step) % count + count) % count;
	}
}
