using UnityEngine;

/// <summary>
/// A floor stone of the high mountain's triangle, which belongs on its point pos.
/// </summary>
public class HideTaskGaoshanFloorStone2 : BaseWupi
{
	public GameObject lockWupi;

	public Transform pos;

	public void Show()
	{
		base.gameObject.SetActive(true);
	}

	public void PutOnPos()
	{
		base.transform.position = this.pos.position;
	}
}
