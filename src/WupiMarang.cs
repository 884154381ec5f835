using UnityEngine;

/// <summary>
/// A companion's walk: the target it must reach and how it searches for it.
/// </summary>
public class WupiMarang : MonoBehaviour
{
	public Transform mustTarget;

	public bool mustResearchTarget;

	public bool onlyPlayerSearch;

	public bool targetFollow;

	public bool mustArrive;

	public float arriveTime;
}
