/*
 * Plain mutable record of a placed thing's type, day counters, new position and status.
 */
using UnityEngine;

public class PlaceChange
{
	public float wpType;
	public int beChangeDay;
	public int beRelifeNextDay;
	public Vector3 newPos;
	public int status;
}
