using UnityEngine;

/// <summary>
/// The pentagon's floor stone of the high mountain, shown once the first stone is put.
/// </summary>
public class HideTaskGaoshanFloorStone1 : BaseWupi
{
	public GameObject lockWupi;

	public void Show()
	{
		base.gameObject.SetActive(true);
	}
}
