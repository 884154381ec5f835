using UnityEngine;

/// <summary>
/// The camera's effects: a hit flashes the hurt icons.
/// </summary>
public class CameraEffectCtrl
{
	public bool ShowHitBloodAndJugg(ItemType type, int damage, int count, Vector3 pos, float time)
	{
		BloodManager.instance.ShowBlood();
		return true;
	}
}
