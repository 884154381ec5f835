using UnityEngine;

/// <summary>
/// Casts from the camera for the things under the pointer, on the named layers.
/// </summary>
public class MyColliderHelper : MonoBehaviour
{
	/// <summary>
	/// The first thing on the layers within distance, looking down from from; an empty hit (point
	/// zero) when there is none.
	/// </summary>
	public RaycastHit CameraTranToMouse(Vector3 from, float distance, bool showLine, string[] layers, RaycastHit hit)
	{
		RaycastHit found;
		return Physics.Raycast(from, Vector3.down, out found, distance, LayerMask.GetMask(layers)) ? found : default(RaycastHit);
	}

	public RaycastHit CameraToMouse(float distance, bool showLine, string[] layers, RaycastHit hit)
	{
		return CameraTranToMouse(transform.position, distance, showLine, layers, hit);
	}

	public static int GetSortingLayerID(SortingLayers layer)
	{
		return (int)layer;
	}
}
