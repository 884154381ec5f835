using UnityEngine;

/// <summary>
/// Marks the start board of the crab-run trial.
/// </summary>
public class HideTaskSaintJuxieGameStart : MonoBehaviour
{
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER)
        {
            this.GetComponentInParent<HideTaskSaintJuxieTask>().GameStart();
        }
    }
}
