/*
 * While a player-tagged collider is inside this trigger, it spawns the saintZhushun prefab at the
 * player's position every five seconds. On entry it also stores the player's position in
 * PeoplePlayer.teleportPos.
 */
using UnityEngine;

public class SaintSheshouTaskProduce : BaseWupi
{
    // Fields
    private bool produceLight;
    private float produceTime;
    private string lightPrefabName;
    private string zhushunPrefabName;
    private float sinceLastProduce;

    // Methods
    private void Update()
    {
        if (this.produceLight)
        {
            this.sinceLastProduce += Time.deltaTime;
            if (this.sinceLastProduce >= this.produceTime)
            {
                this.sinceLastProduce = 0f;
                Instantiate(Resources.Load<GameObject>(this.zhushunPrefabName), PeoplePlayer.instance.transform.position, Quaternion.identity).SetActive(true);
            }
        }
    }
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        this.produceTime = 5f;
        this.zhushunPrefabName = "Place/saintZhushun";
    }
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER)
        {
            this.produceLight = true;
            // The position is taken at the moment of entry, so teleportPos holds where the player
            // crossed in, not where they are later.
            PeoplePlayer.instance.teleportPos = collider.transform.position;
        }
    }
    private void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER)
        {
            this.produceLight = false;
            // Resetting on exit makes a player who comes back wait a full five seconds for the
            // next spawn.
            this.sinceLastProduce = 0f;
        }
    }
    public SaintSheshouTaskProduce()
    {
    }
}
