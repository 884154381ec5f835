/*
 * Punishes contact while trial 20/21 is unfinished. When the player collides with this body, the
 * player is teleported, this object's sound plays and one hit point is taken; death is flagged
 * once health reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 射手蛇狩任务
/// 【祖舜】
/// </summary>
public class SaintSheshouZhushunEnity : MonoBehaviour
{
    //待机--10秒
    //拉弓--3秒
    //射击--5秒

    //怪物碰到玩家，玩家会被传送，并扣血
    
    private CapsuleCollider hitBody;
    private AudioSource zhushunAudio;


    private float waitTime;
    private float growTime;
    private float stayTime;
    private float downTime;
  
    private void Awake()
    {
        this.waitTime = 10f;
        this.growTime = 0.1f;
        this.stayTime = 5f;
        this.downTime = 3f;
        // Both components are fetched from this same GameObject, and the collision handler plays
        // the AudioSource found here.
        this.hitBody = this.GetComponent<CapsuleCollider>();
        this.zhushunAudio = this.GetComponent<AudioSource>();

    }
    private void Update()
    {
        
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (!GlobalVariable.task20or21IsFinish)
        {
            if (collision.gameObject.tag == GameTag.PLAYER)
            {
                collision.gameObject.GetComponent<PeoplePlayer>().OniTeleport();


                //播放声音
                this.zhushunAudio.Play();
               
                GlobalVariable.playerHp--;
                // Because the check uses <= rather than ==, death is still flagged if health was
                // already at or below zero before the hit, for example 0 dropping to -1.
                if (GlobalVariable.playerHp <= 0)
                {
                    GlobalVariable.isDead1 = true;
                }
            }
        }
    }
}
