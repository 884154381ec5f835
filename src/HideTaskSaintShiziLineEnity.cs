using UnityEngine;

/// <summary>
/// Lightning line with its own trigger; box and lightingAudio are private, so they are not set in
/// the inspector.
/// </summary>
public class HideTaskSaintShiziLineEnity : MonoBehaviour
{
    // Fields
    public SpriteRenderer render;
    private BoxCollider box;
    private float waitTime;
    private float totalTime;
    private AudioSource lightingAudio;

    // Methods
    private void Awake()
    {
    }
    private void Update()
    {
    }
    private void OnTriggerEnter(Collider collider)
    {
    }
}
