/*
 * Keeps every sign in signEnitys colored by its finished state for the player's showEnd,
 * refreshing on BeShow, whenever the player enters, and once per new game day.
 */
using UnityEngine;

public class HideTaskSaintYuanpan : BaseWupi
{
    // Fields
    private int checkPutDay;
    public HideTaskSaintSignEnity[] signEnitys;

    // Methods
    private void Update()
    {
        // checkPutDay starts at 0, so the first Update on a day above 0 refreshes; after that it
        // refreshes only when the day advances.
        if (this.checkPutDay < GameTimeManager.instance.day)
        {
            this.checkPutDay = GameTimeManager.instance.day;
            this.CheckXingzuoShow();
        }
    }
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        this.CheckXingzuoShow();
    }
    private void CheckXingzuoShow()
    {
        for (int i = 0; i < this.signEnitys.Length; i++)
        {
            this.signEnitys[i].CheckShowColor(PlayerManager.instance.showEnd);
        }
    }
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER)
        {
            this.CheckXingzuoShow();
        }
    }
    public HideTaskSaintYuanpan()
    {
    }
}
