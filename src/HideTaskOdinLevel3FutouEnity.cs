/*
 * Moves a spawned axe a fixed step along a set direction every frame. When the axe touches a
 * 'wupi' object that belongs to a ShuijingWupi, the object flashes and the axe freezes for a time
 * taken from the scene builder.
 */
using UnityEngine;
using Ghost.Utils;

public class HideTaskOdinLevel3FutouEnity : MonoBehaviour
{
	private void Update()
	{
		// A frozen axe stands still until its freeze time has run out.
		if (this.frozenTime > 0f)
		{
			this.frozenTime -= Time.deltaTime;
			return;
		}
		if (this.speed == 0f)
		{
			return;
		}
		// Translate moves in local space and is not scaled by deltaTime, so 0.05 units per frame
		// is 3 units per second at 60 fps.
		base.transform.Translate(new Vector3(this.moveX * this.speed, this.moveY * this.speed));
	}
	public void SetSpeedTarget(Vector3 target)
	{
		Vector3 direction = (target - base.transform.position).normalized;
		this.speed = 0.05f;
		this.moveX = direction.x;
		this.moveY = direction.y;
	}
	private void OnTriggerEnter(Collider collider)
	{
		// The axe reacts only while its parent level is in SelectTask mode.
		if (base.transform.parent.GetComponent<HideTaskOdinLevel3>().taskType != BaseWupi.WupiTaskType.SelectTask)
		{
			return;
		}
		if (collider.tag == "wupi" && collider.GetComponentInParent<ShuijingWupi>() != null)
		{
			collider.GetComponentInChildren<ShuangXueJinLingItem>().Flash();
			this.SetFrozenTime();
		}
	}
	public void SetFrozenTime()
	{
		this.frozenTime = SceneBuilder.Instance.BeFrozen();
	}
	private float frozenTime;
	private float speed;
	private float moveX;
	private float moveY;
}
