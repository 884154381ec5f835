/*
 * Starts as a gray, harmless warning. After one second it turns white, plays its sound and enables
 * its box collider, and one second after that it destroys itself.
 */
using UnityEngine;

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
        this.waitTime = 1f;
        this.totalTime = 1f;
        this.box = this.GetComponent<BoxCollider>();
        this.lightingAudio = this.GetComponent<AudioSource>();
        this.box.enabled = false;
        this.render.color = Color.gray;
    }
    private void Update()
    {
        if (this.waitTime > 0f)
        {
            this.waitTime -= Time.deltaTime;
            if (this.waitTime <= 0f)
            {
                this.box.enabled = true;
                this.render.color = Color.white;
                this.lightingAudio.Play();
            }
            // Returning here starts the hit countdown only on the frame after the collider turns
            // on, so the hit window lasts about one second.
            return;
        }
        this.totalTime -= Time.deltaTime;
        if (this.totalTime <= 0f)
        {
            Destroy(this.gameObject);
        }
    }
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER)
        {
            GlobalVariable.playerHp--;
            if (GlobalVariable.playerHp <= 0)
            {
                // Health drops on every player entry; the flag is raised once it reaches zero or
                // below.
                GlobalVariable.isDead1 = true;
            }
        }
    }
}
