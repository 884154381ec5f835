/*
 * A placed thing that gets a short push vector from boomerang hits, which Update wears toward
 * zero, and that turns off its solid colliders when it enters death fog.
 */
using Wuzi;
using UnityEngine;

public class BaseWaterMoveWupi : BaseWupi
{
    private bool shakeStart;

    private float shakeTime;

    private float toX;

    private float toY;

    private float maxSpeed;

	private void Update()
	{
		// While shakeTime is above 0.1, both parts move 5 per second toward zero. From the 0.5 set
		// on a hit, this lasts about 0.4 seconds.
		if (shakeStart && shakeTime > 0.1f)
		{
			if (toX > 0f)
			{
				toX -= Time.deltaTime * 5f;
			}
			else
			{
				toX += Time.deltaTime * 5f;
			}
			if (toY > 0f)
			{
				toY -= Time.deltaTime * 5f;
			}
			else
			{
				toY += Time.deltaTime * 5f;
			}
			shakeTime -= Time.deltaTime;
		}
		else
		{
			shakeStart = false;
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		if ((collider.CompareTag("WuziBullet") && collider.GetComponent<BaseWuzi>() != null && collider.GetComponent<BaseWuzi>().wuziModelType == WuziModelType.Boomerang) || (collider.CompareTag("BigWuzi") && collider.GetComponent<BaseWuzi>() != null && collider.GetComponent<BaseWuzi>().wuziModelType == WuziModelType.Boomerang))
		{
			Vector3 position = collider.transform.position;
			// The x-y direction from the hit to this object, scaled by maxSpeed.
			Vector3 offset = new Vector3(base.transform.position.x - position.x, base.transform.position.y - position.y, 0f);
			Vector3 normalized = offset.normalized;
			toY = normalized.y * maxSpeed * 1f;
			toX = normalized.x * maxSpeed * 1f;
			shakeTime = 0.5f;
			shakeStart = true;
		}
		// Only trigger colliders stay on after fog, and the shake is cut off.
		if (collider.CompareTag("DeathFog"))
		{
			Collider[] componentsInChildren = GetComponentsInChildren<Collider>();
			foreach (Collider childCollider in componentsInChildren)
			{
				if (!childCollider.isTrigger)
				{
					childCollider.enabled = false;
				}
			}
			shakeTime = 0f;
			shakeStart = false;
		}
	}
}
