/*
 * While a player-tagged collider stays inside this trigger, it spawns the saintShiziLine prefab at
 * the player's position every produceTime seconds, which BeShow sets to 2.
 */
using UnityEngine;

public class HideTaskSaintShiziTaskProduce : BaseWupi
{
    // Fields
    private bool produceLight;
    private float produceTime;
    private string lightPrefabName;
    private float sinceLastProduce;

    // Methods
    private void Update()
    {
        if (this.produceLight)
        {
            this.sinceLastProduce += Time.deltaTime;
            if (this.sinceLastProduce >= this.produceTime)
            {
                // Resetting to zero rather than subtracting produceTime drops any frame overshoot
                // instead of carrying it into the next interval.
                this.sinceLastProduce = 0f;
                Instantiate(Resources.Load<GameObject>(this.lightPrefabName), PeoplePlayer.instance.transform.position, Quaternion.identity).SetActive(true);
            }
        }
    }
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        this.produceTime = 2f;
        this.lightPrefabName = "Place/saintShiziLine";
    }
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER)
        {
            this.produceLight = true;
        }
    }
    private void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER)
        {
            this.produceLight = false;
            // Clearing the timer on exit means a player who comes back waits a full two seconds
            // before the next spawn.
            this.sinceLastProduce = 0f;
        }
    }
    public HideTaskSaintShiziTaskProduce()
    {
    }
}
