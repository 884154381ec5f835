using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Either trapbt or trapwp is used, chosen by trapIsWp.
/// </summary>
public class TrapShowing
{
	public BuildThing trapbt;
	public Wuping trapwp;
	public bool trapIsWp;
	public float distance;
	/// <summary>
	/// Count of each caught animal.
	/// </summary>
	public Dictionary<Wuping, int> animals;
	/// <summary>
	/// The icons of the animals caught and where the trap stands.
	/// </summary>
	public Sprite[] animalIcons;
	public Transform trapTransform;
}
