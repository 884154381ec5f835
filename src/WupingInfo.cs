using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A thing lying on the ground, with the list of the ground things of its kind it belongs to.
/// </summary>
public class WupingInfo : MonoBehaviour
{
	public List<Transform> mlist;
}
