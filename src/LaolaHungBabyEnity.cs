/*
 * Shows the buttons object while a collider is inside this trigger and hides it again on exit.
 */
using UnityEngine;

public class LaolaHungBabyEnity : MonoBehaviour
{
    public GameObject buttons;
    private void OnTriggerEnter(Collider collider)
    {
        if (buttons != null)
        {
            buttons.SetActive(true);
        }
    }
    private void OnTriggerExit(Collider collider)
    {
        if (buttons != null)
        {
            buttons.SetActive(false);
        }
    }
}
