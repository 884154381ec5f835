/*
 * Turns following of the linked LaolaPlayer off while a collider is inside this trigger, and back
 * on when it leaves, whenever LaolaManager exists.
 */
using UnityEngine;



public class LaolaFollowEdEnity : MonoBehaviour
{
    public LaolaPlayer laola;
    private void OnTriggerEnter(Collider collider)
    {
        if (LaolaManager.instance != null)
        {
            laola.followEd = false;
        }
    }
    private void OnTriggerExit(Collider collider)
    {
        if (LaolaManager.instance != null)
        {
            laola.followEd = true;
        }
    }
}
