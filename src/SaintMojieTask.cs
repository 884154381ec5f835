using UnityEngine;

/// <summary>
/// Sword-stone quest built on BaseStayHurtWupi; it overrides the destroy and stone-broken hooks.
/// </summary>
public class SaintMojieTask : BaseStayHurtWupi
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
    }
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
    }
    private void Init()
    {
    }
    public void GetTheSowrd()
    {
    }
    private void OnTriggerExit(Collider collider)
    {
    }
    private void OnTriggerEnter(Collider collider)
    {
    }
    public override void SetDestory(bool isBig, bool collTrigger)
    {
    }
    public override void SetStoneBroken()
    {
    }
    public SaintMojieTask()
    {
    }
}
