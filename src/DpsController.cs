using UnityEngine;

/// <summary>
/// The player's companions: the one dangling beside the player and the thing it carries.
/// </summary>
public class DpsController
{
	private static DpsController instance = new DpsController();

	public static GameObject mydps2;

	public static GameObject mywps;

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
}
