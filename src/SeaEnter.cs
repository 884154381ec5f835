/*
 * Reports this object's trigger crossings of LandBarrier colliders to the ThrowArrow on the same
 * GameObject, which must exist, and keeps isOutSea for ThrowArrow.SetArrowEnable to read.
 */
using System.Collections.Generic;
using UnityEngine;

public class SeaEnter : MonoBehaviour
{
    public bool isOutSea;
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.layer == LayerMask.NameToLayer("LandBarrier"))
        {
            ThrowArrow throwArrow = GetComponent<ThrowArrow>();
            // Entered colliders are recorded by hash code and never removed here, so the same
            // barrier triggers EnterWater only once.
            if (throwArrow.lastSeaEnterHashCode.Contains(collider.GetHashCode()))
            {
                return;
            }
            throwArrow.lastSeaEnterHashCode.Add(collider.GetHashCode());
            throwArrow.EnterWater();
            isOutSea = false;
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.layer == LayerMask.NameToLayer("LandBarrier"))
        {
            ThrowArrow throwArrow = GetComponent<ThrowArrow>();
            if (throwArrow.lastSeaOutHashCode.Contains(collider.GetHashCode()))
            {
                throwArrow.lastSeaOutHashCode.Remove(collider.GetHashCode());
            }
            throwArrow.OutWater();
            isOutSea = true;
        }
    }
}
