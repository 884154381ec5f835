using UnityEngine;

/// <summary>
/// The rotation its object is held at, taken from the object when set.
/// </summary>
public class ForceRotation : MonoBehaviour
{
	public Quaternion rotation = Quaternion.identity;

	public void SetToCurrentRotation()
	{
		rotation = transform.rotation;
	}
}
