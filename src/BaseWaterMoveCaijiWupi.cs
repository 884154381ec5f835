/*
 * A harvestable thing that gets a short push vector when a boomerang hits it while it still has
 * hp. Its solid colliders turn off while it is inside death fog. OnTriggerEnter sets toX, toY and
 * shakeTime, Update wears them down, and OnTriggerExit turns the colliders back on.
 */
using Wuzi;
using UnityEngine;

public class BaseWaterMoveCaijiWupi : BaseCaijiWupi
{
    private bool shakeStart;

    private float shakeTime;

    private float toX;

    private float toY;

    private float maxSpeed;

    private void Update()
    {
        // Each frame while shakeTime is above 0.1, toX and toY move 5 per second toward zero, so
        // they jitter around zero once they reach it. From 0.5 this lasts about 0.4 seconds.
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
        // Either a bullet or a big shot counts, but only a boomerang does, and only while hpLeft
        // is above zero.
        if (((collider.CompareTag("WuziBullet") && collider.GetComponent<BaseWuzi>() != null && collider.GetComponent<BaseWuzi>().wuziModelType == WuziModelType.Boomerang) || (collider.CompareTag("BigWuzi") && collider.GetComponent<BaseWuzi>() != null && collider.GetComponent<BaseWuzi>().wuziModelType == WuziModelType.Boomerang)) && hpLeft > 0)
        {
            Vector3 position = collider.transform.position;
            // The direction runs from the hit in the x-y plane only. A hit at (0,0) on a thing at
            // (3,4) gives (0.6, 0.8).
            Vector3 offset = new Vector3(base.transform.position.x - position.x, base.transform.position.y - position.y, 0f);
            Vector3 normalized = offset.normalized;
            toY = normalized.y * maxSpeed * 1f;
            toX = normalized.x * maxSpeed * 1f;
            shakeTime = 0.5f;
            shakeStart = true;
        }
        if (!collider.CompareTag("DeathFog"))
        {
            return;
        }
        // Fog turns off every non-trigger collider under this object and stops any shake. Trigger
        // colliders stay on, so this trigger still sees the fog.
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

    private void OnTriggerExit(Collider collider)
    {
        // Leaving the fog turns the same solid colliders back on.
        if (collider.CompareTag("DeathFog"))
        {
            Collider[] componentsInChildren = GetComponentsInChildren<Collider>();
            foreach (Collider childCollider in componentsInChildren)
            {
                if (!childCollider.isTrigger)
                {
                    childCollider.enabled = true;
                }
            }
        }
    }
}
