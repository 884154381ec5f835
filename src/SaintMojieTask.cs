/*
 * A stone that takes three hits. Each SetDestory call, including every fire-stone hit, reveals one
 * more lieheng object, and the third call breaks the stone and makes its capsule a trigger. A
 * player who enters while SaintHome.Mojie is unfinished for showEnd sees the buttons. GetTheSowrd
 * then gives one StoneSword if the pack has room, marks Mojie finished and hides the buttons.
 */
using UnityEngine;

public class SaintMojieTask : BaseStayHurtWupi, IFireStoneHurt
{
    // Fields
    public GameObject lieheng1;
    public GameObject lieheng2;
    public GameObject lieheng3;
    private CapsuleCollider capCollider;
    private int liehengCount;

    // Methods
    private void Awake()
    {
        this.capCollider = this.GetComponent<CapsuleCollider>();
    }
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        this.Init();
    }
    private void Init()
    {
        this.liehengCount = 0;
        this.lieheng1.SetActive(false);
        this.lieheng2.SetActive(false);
        this.lieheng3.SetActive(false);
        this.buttons.SetActive(false);
        // The capsule starts as a trigger only if afterObj is already active.
        this.capCollider.isTrigger = this.afterObj.activeSelf;
    }
    public void GetTheSowrd()
    {
        if (!HandWupingManager.instance.CheckPagIsEnough(1))
        {
            return;
        }
        HandWupingManager.instance.AddHandThing(Wuping.StoneSword, 1);
        SaintHome.Mojie.SetFinished();
        this.buttons.SetActive(false);
    }
    private void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER)
        {
            this.buttons.SetActive(false);
        }
    }
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER && !SaintHome.Mojie.IsFinished(PlayerManager.instance.showEnd))
        {
            this.buttons.SetActive(true);
        }
    }
    public void BeFireStoneHurt()
    {
        this.SetDestory(true, true);
    }
    /// <summary>
    /// Both arguments are ignored; only the number of calls matters.
    /// </summary>
    public override void SetDestory(bool isBig, bool collTrigger)
    {
        this.liehengCount++;
        this.lieheng1.SetActive(this.liehengCount >= 1);
        this.lieheng2.SetActive(this.liehengCount >= 2);
        this.lieheng3.SetActive(this.liehengCount >= 3);
        // Testing for equality rather than >= means a fourth hit leaves all three objects shown
        // without breaking the stone again.
        if (this.liehengCount == 3)
        {
            this.SetStoneBroken();
        }
    }
    public override void SetStoneBroken()
    {
        base.SetStoneBroken();
        this.capCollider.isTrigger = true;
    }
    public SaintMojieTask()
    {
    }
}
