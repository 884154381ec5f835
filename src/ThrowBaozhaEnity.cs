/*
 * Drives one explosion: the first Update shows exploObj and plays baozhaAudio at the AudioManager
 * volume, and the object destroys itself after a fixed count of frames. Any collider with an
 * IFireStoneHurt component is hurt on contact, while a LandBarrier without AwakenShark halts the
 * countdown.
 */
using UnityEngine;

public class ThrowBaozhaEnity : MonoBehaviour
{
    private float time;
    private float collTime;
    private bool isStop;
    public GameObject exploObj;
    public AudioSource baozhaAudio;
    public SphereCollider coll;
    void Awake()
    {
    }
    void Start()
    {
        isStop = false;
    }

    void Update()
    {
        if(collTime > 0)
        {
            collTime -= Time.deltaTime;
            if(collTime < 0)
            {
                Destroy(GetComponent<MeshCollider>());
            }
        }

        if (isStop)
            return;

        if(exploObj != null)
        {
            if(exploObj.activeSelf == false)
            {
                exploObj.SetActive(true);
                baozhaAudio.volume = AudioManager.instance.GetAudioVolume();
                baozhaAudio.Play();
            }
        }

        // time counts frames, not seconds: from 0 it reaches 30 on the 30th counted Update and the
        // 31st destroys the object.
        if(time < 30)
        {
            time += 1;
        }
        else
        {
            isStop = true;
            Destroy(this.gameObject);
        }
    }
    
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.layer == LayerMask.NameToLayer("LandBarrier"))
        {
            if(collider.GetComponent<AwakenShark>() == null)
            {
                isStop = true;
            }   
            return;
        }

        IFireStoneHurt hurt = collider.GetComponent<IFireStoneHurt>();
        if(hurt == null)
            return;
            
        hurt.BeFireStoneHurt();
    }
}
