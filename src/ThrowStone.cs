using UnityEngine;

/// <summary>
/// A thrown stone. It flies from the player toward its direction for flyTime seconds, rising and
/// falling, farther the harder it was thrown; where it lands it hurts the first thing with life
/// within reach, and it is gone.
/// </summary>
public class ThrowStone : MonoBehaviour
{
	public int hurt = 1;

	public float flyTime = 1f;

	/// <summary>
	/// The picture, lifted along the arc above the stone's place on the ground.
	/// </summary>
	public Transform childSprite;

	private Vector3 speed;

	private float time;

	public void SetThrow(Vector3 dir, float power)
	{
		transform.position = PeoplePlayer.instance.transform.position;
		speed = dir * power * PeoplePlayer.instance.throwSpeed / 20f;
		time = 0f;
	}

	private void FixedUpdate()
	{
		time += Time.fixedDeltaTime;
		transform.position += speed * Time.fixedDeltaTime;
		childSprite.localPosition = new Vector3(0f, Mathf.Sin(time / flyTime * Mathf.PI) * speed.magnitude / 4f, 0f);
		if (time >= flyTime)
		{
			Land();
		}
	}

	private void Land()
	{
		foreach (Collider collider in Physics.OverlapSphere(transform.position, 0.5f, ~0))
		{
			HpColliderHelper life = collider.GetComponent<HpColliderHelper>();
			if (life != null)
			{
				life.SetBeHitPoint(transform.position);
				life.hp -= hurt;
				break;
			}
		}
		gameObject.SetActive(false);
	}
}
