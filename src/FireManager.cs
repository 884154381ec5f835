/*
 * Keeps a list of fire objects, tells whether a position is close to a burning one, and restarts
 * fast play on all of them. Fires join through AddNewFire and are never removed from the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class FireManager : MonoBehaviour
{
    public static FireManager instance;

    private List<FireWupi> fires;

    private void Awake()
    {
        instance = this;

        fires = new List<FireWupi>();
    }

    public void AddNewFire(FireWupi fire)
    {
        fires.Add(fire);
    }

    /// <summary>
    /// Whether a fire burns within 3 of pos.
    /// </summary>
    public bool IsNearFire(Vector3 pos)
    {
        // Destroyed fires compare equal to null and are skipped; the distance is full 3D, and a
        // fire exactly 3 away counts.
        return fires.Exists(fire => fire != null && fire.leftTime > 0f && Vector3.Distance(fire.transform.position, pos) <= 3f);
    }

    public void FastPlay(float leftTime)
    {
        // The lookups below do not depend on the fire and repeat on every pass. Each fire then
        // gets StartShort with the shared leftTime, and its fast play is stopped before being
        // started again.
        foreach (var item in fires)
        {
            var 参考值 = StartMsg.instance.transform.Find("fireShow(参考值)");

            var fireParent = StartMsg.instance.fireParent;

            // The paths expect a child named with the "(Clone)" suffix that an instantiated prefab
            // gets; if it is missing, Find returns null and the next call throws.
            var miaoying = fireParent.Find("火焰(Clone)/miaoying");

            var suduFire = miaoying.Find("火焰输出二段/suduFire").gameObject;
            var suduFireFaster = miaoying.Find("火焰输出二段/suduFireFaster").gameObject;

            var fireFire = fireParent.Find("火焰(Clone)/怒火/火焰输出二段/fire/火焰(核心火焰)").GetComponent<ParticleSystem>();
            var fireFire1 = fireParent.Find("火焰(Clone)/怒火/火焰输出二段/fire1/火焰(核心火焰)1").GetComponent<ParticleSystem>();
            var fireFire2 = fireParent.Find("火焰(Clone)/怒火/火焰输出二段/fire2/火焰(核心火焰)2").GetComponent<ParticleSystem>();

            StartMsg.instance.ActiveNormalFire(参考值);

            StartMsg.instance.PlayMiaoYing(miaoying, suduFire, suduFireFaster, fireFire, fireFire1, fireFire2, 1);

            item.StartShort(leftTime);

            item.StopFastPlay();

            item.PlayFastPlay();
        }
    }

    public void TrainToMiddleFire()
    {
    }

    public void TrainToLittleFire()
    {
    }
}
