/*
 * Moves a physics object in a straight line away from whatever pushed it, slowing it every physics
 * step until it stops. Trigger contacts drive it: a 'wupi' object launches it away from that
 * object's effect point, a 'HolePos' marker freezes it and reports to the hole's level, and a
 * 'level2-mask' trigger stops it and passes its position to the mask. FixedUpdate reads the moveX,
 * moveY and speed that StartMove sets and EndMoveByHole scales.
 */
using UnityEngine;
using UnityEngine.UI;
using Ghost.Utils;

public class HideTaskOdinLevel2Bingzhui : MonoBehaviour
{
	private void Awake()
	{
		this.rigid = base.GetComponent<Rigidbody>();
		this.speedMax = 5f;
		AudioManager.instance.PlaySoundNotRandom("1080-toolLaunch_1", false);
	}
	private void FixedUpdate()
	{
		if (!this.moveing)
		{
			return;
		}
		if (this.speed == 0f)
		{
			return;
		}
		if (this.moveX == 0f && this.moveY == 0f)
		{
			return;
		}
		// Speed drops by 0.02 per physics step, so from speedMax 5 it reaches zero after 250
		// steps, about 5 seconds at Unity's default 0.02 s step.
		this.speed -= 0.02f;
		if (this.speed < 0f)
		{
			this.speed = 0f;
		}
		this.rigid.velocity = new Vector2(this.moveX * this.speed, this.moveY * this.speed);
		// The distance cap applies only when targetLength is positive; StartMove sets it to -1,
		// which turns the cap off.
		if (this.targetLength > 0f && (this.target - base.transform.position).magnitude > this.targetLength)
		{
			this.EndMove();
		}
		if (this.speed <= 0f)
		{
			this.EndMove();
		}
	}
	private void EndMove()
	{
		this.moveing = false;
		this.rigid.velocity = Vector2.zero;
	}
	private void StartMove(Vector3 powerFrom)
	{
		this.target = base.transform.position;
		// The direction points from the push source to this object, so the object moves away from
		// it; if both positions are the same, the normalized vector is zero and FixedUpdate then
		// does nothing.
		Vector3 direction = (this.target - powerFrom).normalized;
		this.moveing = true;
		this.speed = this.speedMax;
		this.moveX = direction.x;
		this.moveY = direction.y;
		this.targetLength = -1f;
		this.rigid.velocity = new Vector2(direction.x * this.speed, direction.y * this.speed);
	}
	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "wupi")
		{
			WupiScripts wupi = other.gameObject.GetComponent<WupiScripts>();
			ShuangXueJinLingItem jinLingItem = wupi.GetComponentInChildren<ShuangXueJinLingItem>();
			if (jinLingItem != null)
			{
				jinLingItem.Flash();
			}
			this.StartMove(wupi.effectPos.position);
		}
		if (other.tag == "FullScreenUI" && other.name == "HolePos")
		{
			this.rigid.velocity = Vector2.zero;
			this.rigid.isKinematic = true;
			AudioManager.instance.PlayOneShot("hole", other.gameObject, 0, false);
			HideTaskOdinLevel2Hole hole = other.transform.parent.parent.GetComponent<HideTaskOdinLevel2Hole>();
			hole.bingzhuiIn = true;
			hole.level2.CheckIfPassGame();
			// Passing its own position gives a zero direction, so moveX, moveY and the velocity
			// become zero and the object stays where it is.
			this.StartMove(base.transform.position);
			this.EndMoveByHole(other.transform.position);
		}
		if (other.tag == "level2-mask")
		{
			if (VibrateController.Instance.controllerid == 0)
			{
				VibrateController.Instance.ControllerVibration(0.1f);
			}
			other.gameObject.GetComponent<HideTaskOdinLevel2Mask>().BingzhuiIn(base.transform.position);
			this.rigid.velocity = Vector2.zero;
			this.rigid.isKinematic = true;
			this.EndMove();
		}
	}
	public void EndMoveByHole(Vector3 pos)
	{
		// Scales the current direction by the distance to pos, with a floor of 0.01; for example
		// moveX 0.6 and distance 2 give 1.2, so the speed set in FixedUpdate grows with distance.
		float distance = (pos - base.transform.position).magnitude;
		if (distance < 0.01f)
		{
			distance = 0.01f;
		}
		this.moveX *= distance;
		this.moveY *= distance;
		this.moveing = true;
	}
	private bool moveing;
	private float speedMax;
	private float speed;
	private float moveX;
	private float moveY;
	private Vector3 target;
	private float targetLength;
	private Rigidbody rigid;
}
