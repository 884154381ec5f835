using UnityEngine;

/// <summary>
/// The player's companions: the one dangling beside the player and the thing it carries.
/// </summary>
public class DpsController
{
	private static DpsController instance = new DpsController();

	public static GameObject mydps2;

	public static GameObject mywps;

	public static GameObject mydps3;

	public static DpsController GetInstance()
	{
		return instance;
	}

	public GameObject GetDanglingDps()
	{
		return mydps2;
	}

	public void InitDpsPos(Vector3 pos)
	{
		mydps2.transform.localPosition = pos;
	}

	public void DestoryDps(GameObject dps)
	{
		Object.Destroy(dps);
	}

	/// <summary>
	/// Whether a companion is on the move.
	/// </summary>
	public bool HasMovingDps()
	{
		foreach (GameObject dps in new GameObject[] { mydps2, mydps3 })
		{
			if (dps != null && dps.GetComponent<Rigidbody>() != null && dps.GetComponent<Rigidbody>().velocity.magnitude > 0f)
			{
				return true;
			}
		}
		return false;
	}
}
