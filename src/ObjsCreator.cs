using System.Collections.Generic;
using UnityEngine;

public class ObjsCreator
{
	/// <summary>
	/// Puts one bird at the start of each route; the key of a route is the bird's heading.
	/// </summary>
	public static void RecreateBirds(Dictionary<float, Vector3[]> birdPoints)
	{
		foreach (KeyValuePair<float, Vector3[]> route in birdPoints)
		{
			GameObject bird = new GameObject("bird_" + route.Key);
			bird.transform.position = route.Value[0];
			bird.transform.localEulerAngles = new Vector3(0f, route.Key, 0f);
		}
	}
}
