using UnityEngine;

/// <summary>
/// A sign stone of the water sign quest: locked while it sits on its origin parent.
/// </summary>
public class HideTaskWaterSignStoneWupi : MonoBehaviour
{
	public Transform originParent;

	public GameObject lockWupi;
}
