/*
 * SetBaozhuEnable arms a thrown firecracker with its powers and activates it, and FixedUpdate then
 * moves it until one of two ends. Reaching the height limit queues a Gg then a dead animation
 * event on the player, parks the body, and disables this component. Running out of power swaps it
 * for a ThrowBaozha prefab loaded from Resources. A LandBarrier trigger hands the Rigidbody to
 * physics.
 */
using UnityEngine;

/// <summary>
/// Firecracker that slides along its right axis losing 30 power per physics step until it reaches y
/// 2.33, or explodes where it lies once its power is spent.
/// </summary>
public class ThrowBaozhu : MonoBehaviour
{
    public Transform childSprite;
    public Transform shadowSprite;
    public SpriteRenderer shadowSr;
    private float myPower;
    private float stoneSpeed;
    private float xPower;
    private float yPower;

    private bool canHurt;
    private Vector3 initLocalPos;

    private bool inWater;
    private bool gunStart;

    private bool beTarget;
    void Awake()
    {
        canHurt = true;
        initLocalPos = childSprite.localPosition;
    }

    void FixedUpdate()
    {
        if(beTarget)
        {
            xPower -= 10;
        }

        if(transform.position.y >= 2.33f)
        {
            // Gg is queued before dead, so the player's flow receives them in that order; both use
            // abID 1001.
            FlowPackage ggFlow = new FlowPackage();

            ggFlow.pepUpdateCellId = PeoplePlayer.instance.PlayerHide;
            ggFlow.abID = 1001;
            ggFlow.evenType = event_type.atk_animal;
            ggFlow.even_val = Animation.StringToHash("Gg");

            PeoplePlayer.instance.playerFlow.AddFlow(ggFlow);

            FlowPackage deadFlow = new FlowPackage();

            deadFlow.pepUpdateCellId = PeoplePlayer.instance.PlayerHide;
            deadFlow.abID = 1001;
            deadFlow.evenType = event_type.atk_animal;
            deadFlow.even_val = Animation.StringToHash("dead");

            PeoplePlayer.instance.playerFlow.AddFlow(deadFlow);
            // Placed just under 2.33 with zero velocity, and the component disabled so FixedUpdate
            // does not run again.
            this.transform.position = new Vector3(transform.position.x, 2.32f, transform.position.z);
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            this.enabled = false;
            return;
        }
        else if (xPower <= 0)
        {
            // Out of power it lies where it landed and explodes there.
            Instantiate(Resources.Load<GameObject>("ThrowBaozha"), transform.position, Quaternion.identity).SetActive(true);
            // Deactivated rather than destroyed; the spawned ThrowBaozha carries the blast.
            this.gameObject.SetActive(false);
        }
        else
        {
            this.transform.position += this.transform.right * xPower * Time.deltaTime;
            // Power drops after the move, so x 90 moves 90, 60 and 30 times delta time, then
            // explodes on the fourth step.
            xPower -= 30;
        }
    }

    /// <summary>
    /// Same hit-point rule as ThrowArrow.ToTruePos, but the target is SceneController's
    /// playerAttack.targetNpc.
    /// </summary>
    private Vector3 ToTruePos()
    {
        GameObject target = SceneController.Instance().playerAttack.targetNpc;
        if (target != null)
        {
            HpColliderHelper colliderHelper = target.GetComponent<HpColliderHelper>();
            if (colliderHelper != null)
            {
                if (colliderHelper.beHitPoint == Vector3.zero)
                {
                    colliderHelper.SetBeHitPoint(transform.position);
                }
                else
                {
                    return colliderHelper.beHitPoint;
                }
            }
        }

        return this.transform.position;
    }

    public void SetBaozhuEnable(float x, float y)
    {
        gunStart = true;
        yPower = y;
        xPower = x;
        myPower = Mathf.Sqrt(Mathf.Pow(xPower, 2f) + Mathf.Pow(yPower, 2f));
        this.gameObject.SetActive(true);
    }

    private void OnTriggerEnter(Collider collider)
    {
        if (canHurt == false)
            return;

        if (collider.gameObject.layer == LayerMask.NameToLayer("LandBarrier"))
        {
            // Turning off kinematic lets the physics engine move the body alongside the manual
            // steps in FixedUpdate.
            GetComponent<Rigidbody>().isKinematic = false;
            return;
        }
    }
}
