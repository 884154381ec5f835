/*
 * Ice trial area. While the player stays inside the trigger, one snow entry is added every second.
 * Every third entry clears the list, plays the ice-ring sound and spawns a crystal as a child of
 * this task, bound to it through SetBingjing. Leaving the area stops production and empties the
 * list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 圣杯之试炼-冰之试炼
/// </summary>
public class SaintShuipingTask : BaseWupi
{
    private bool produceSnow;
    /// <summary>
    /// Only the count of this list is used: it reaches three after three seconds in the area, then
    /// starts over.
    /// </summary>
    private List<Wuping> snowList = new List<Wuping>();
    private string bjPrefabName;
    private float betweenTime;
    public AudioSource iceRingAudio;

    private void Update()
    {
        if (this.produceSnow)
        {
            this.SnowTransfer();
        }
    }
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        // The prefab path is assigned here, so BeShow must run before the player enters;
        // SnowTransfer loads the prefab from this path.
        this.bjPrefabName = "Place/saintBingjing";
    }
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER)
        {
            this.produceSnow = true;
            //无尽雪(冰魄之冰的替身)
            GlobalVariable.totalThings.Add(Resources.Load<GameObject>("Prefabs/Hu/wujinxue"));
        }
    }
    private void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER)
        {
            this.produceSnow = false;
            this.snowList.Clear();

        }
    }

    private void SnowTransfer()
    {
        this.betweenTime += Time.deltaTime;
        if (this.betweenTime >= 1f)
        {
            // The timer is set back to zero rather than reduced by one second, so any fraction
            // past a full second is dropped.
            this.betweenTime = 0f;
            this.snowList.Add(Wuping.FloorSnow);
            if (this.snowList.Count == 3)
            {
                this.snowList.Clear();
                this.iceRingAudio.Play();
                Instantiate(Resources.Load<GameObject>(this.bjPrefabName), this.transform).GetComponent<SaintShuipingBingjingEnity>().SetBingjing(this, Vector3.zero);
            }
        }
    }
}
