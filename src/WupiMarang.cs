/*
 * Each frame, moves the object toward mustTarget, or toward the player when targetFollow is set,
 * at speed units per second.
 */
using UnityEngine;

/// <summary>
/// A companion's walk: the target it must reach and how it searches for it.
/// </summary>
public class WupiMarang : MonoBehaviour
{
	public Transform mustTarget;

	public bool mustResearchTarget;

	public bool onlyPlayerSearch;

	public bool targetFollow;

	public bool mustArrive;

	public float arriveTime;

	public float speed = 2f;

	private void Update()
	{
		// mustTarget wins over following; with neither set, the object stays where it is.
		Transform target = this.mustTarget != null ? this.mustTarget : (this.targetFollow ? PeoplePlayer.instance.transform : null);
		if (target == null)
		{
			return;
		}
		// With mustArrive and an explicit target, arriveTime counts down each frame. Once it
		// reaches zero, the object snaps onto the target every frame, because nothing here resets
		// the countdown.
		if (this.mustArrive && this.mustTarget != null)
		{
			this.arriveTime -= Time.deltaTime;
			if (this.arriveTime <= 0f)
			{
				base.transform.position = target.position;
				return;
			}
		}
		else if (this.mustTarget == null && Vector3.Distance(base.transform.position, target.position) <= 1f)
		{
			return;
		}
		base.transform.position = Vector3.MoveTowards(base.transform.position, target.position, this.speed * Time.deltaTime);
	}
}
