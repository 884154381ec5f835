/*
 * Moves a single follower toward a set point. SetMustTarget turns the follower to face the point,
 * raises the must-go flag and registers its transform with the bad-boy mover. Each physics step
 * then switches the animator between moving and stopping by distance, until ResetMustTarget clears
 * the flag.
 */
using UnityEngine;

/// <summary>
/// 跟随向目标点移动
/// </summary>
public class HideTaskBociwanaChuansanjiaFollow : MonoBehaviour
{
    /// <summary>
    /// This is assigned in Awake, so the instance awoken most recently is the one that trigger
    /// zones reach.
    /// </summary>
    public static HideTaskBociwanaChuansanjiaFollow instance;

    public Animator anim;
    private float timeBetween = 0f;
    private Vector3 targetPos;
    bool isIdle;
    bool mustGoTarget;

    void Awake()
    {
        instance = this;
    }
    void Start()
    {
    }
    void FixedUpdate()
    {
        if(mustGoTarget)
        {
            // Within 16 units, the forward flag is cleared and the stop trigger fires; otherwise
            // the move trigger fires. Either trigger is set again on every physics step while the
            // flag holds.
            if (Vector3.Distance(transform.position, targetPos) <= 16)
            {
                this.anim.SetBool("forward",false);
                this.anim.SetTrigger("movestop");
            }else
            {
                this.anim.SetBool("forward",true);
                this.anim.SetTrigger("movestart");
            }
        }    
    }


    void ToRun()
    {
        // The facing is set only once, when the target is given, and is not updated while the
        // follower moves.
        transform.LookAt(targetPos);  
    }
    void ToIdle()
    {
        isIdle = true;

    }
    public void ResetMustTarget()
    {
        mustGoTarget = false;
    }
    public void SetMustTarget(Vector3 mustPos)
    {
        mustGoTarget = true;
        targetPos = mustPos;
        this.ToRun();
        HideTaskBociwanaBadboyMove.followTransform = transform;
    }
    void ChoseTarget()
    {

    }



}
