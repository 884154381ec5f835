using UnityEngine;

/// <summary>
/// Drops things of nature into the world.
/// </summary>
public class NatureObjCtrl
{
	/// <summary>
	/// While animals besiege the player: the side they push from and how many push.
	/// </summary>
	public bool isSieging;

	public int forceDir;

	public int forceNum;

	/// <summary>
	/// Drops num of the thing wupingId at pos, spread within spread of it.
	/// </summary>
	public void DropInnerWuping(int wupingId, int num, Vector3 pos, float spread, float height, float minTime, float maxTime, int owner)
	{
		for (int i = 0; i < num; i++)
		{
			GameObject drop = new GameObject(((Wuping)wupingId).ToString());
			drop.transform.position = pos + new Vector3(Random.Range(-spread, spread), 0f, Random.Range(-spread, spread));
		}
	}
}
