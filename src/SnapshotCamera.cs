using UnityEngine;

/// <summary>The camera that takes the player's snapshots; its panels are its children.</summary>
public class SnapshotCamera : MonoBehaviour
{
	public static SnapshotCamera Instance;

	private void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// The camera goes to pos for the drama, then the finish is called.
	/// </summary>
	public void DramaZoomByPos(float size, float time, Vector3 pos, float inTime, float outTime, bool back, System.Action onFinished)
	{
		CameraMove.instance.transform.position = new Vector3(pos.x, CameraMove.instance.transform.position.y, pos.z);
		if (onFinished != null)
		{
			onFinished();
		}
	}
}
