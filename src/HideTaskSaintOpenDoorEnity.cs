/*
 * Hides the stones object when a player-tagged collider enters this trigger; nothing here shows
 * them again.
 */
using UnityEngine;

public class HideTaskSaintOpenDoorEnity : MonoBehaviour
{
    // Fields
    public GameObject stones;

    // Methods
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER)
        {
            this.stones.SetActive(false);
        }
    }
}
