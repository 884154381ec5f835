/*
 * Flies a thrown arrow or stone in physics steps and resolves what it hits. SetArrowEnable sets
 * the horizontal and vertical powers and activates the object. FixedUpdate then moves the root
 * along its right axis by xPower and lifts the child sprite on a sine arc, while a shadow tracks
 * any target's hit point. SeaEnter calls EnterWater and OutWater. A throwTarget trigger stops the
 * arrow, may damage an AwakenDolphins, and queues a dead animation event on the player.
 */
using System.Collections.Generic;
using UnityEngine;

public class ThrowArrow : MonoBehaviour
{
    public List<int> lastSeaEnterHashCode;
    public List<int> lastSeaOutHashCode;
    

    public Transform childSprite;
    public Transform shadowSprite;
    public SpriteRenderer shadowSr;
    private float myPower;
    private float stoneSpeed;
    private float xPower;
    private float yPower;

    private Vector3 initLocalPos;
    

    private bool canHurt;
    private bool toHigh;
    private float angle;
    
    private bool inWater;

    private GameObject targetObj;

    public Transform shootThing;//射出的物体

    private int throwNum;

    private bool beTarget;
    private bool mustBroken;

    public void MustBeBroken()
    {
        mustBroken = true;
    }

    private void Awake()
    {
        // Hits count once the arrow is thrown; its picture starts where the scene put it.
        canHurt = true;
        initLocalPos = childSprite.localPosition;
        stoneSpeed = PeoplePlayer.instance.throwSpeed;
    }

    private void FixedUpdate()
    {
        if(beTarget)
        {
            // After a hit both powers start from 0 and fall by 10 each step, so myPower grows:
            // first step 14.14 and stoneSpeed 141.4, second 28.28 and 282.8, while the negative
            // xPower moves the root backwards.
            xPower -= 10;
            yPower -= 10;

            myPower = Mathf.Sqrt(xPower * xPower + yPower * yPower);
            stoneSpeed = myPower * 10;
        }

        // The sprite offset is rebuilt from zero each step rather than adding up; with stoneSpeed
        // 100 and a 0.02 s step, angle 90 lifts it 2 units.
        float speed = Mathf.Sin(angle * Mathf.Deg2Rad) * stoneSpeed;
        this.transform.position += this.transform.right * xPower * Time.deltaTime;

        childSprite.localPosition = new Vector3(0, 0, 0);
        childSprite.localPosition += new UnityEngine.Vector3(0, speed, 0) * Time.deltaTime;
        shootThing.position = this.transform.position;

        // On water or when forced to break, horizontal power bleeds 1.1 per step down to 0.
        if (xPower > 0 && (inWater || mustBroken))
            xPower = Mathf.Max(0f, xPower - 1.1f);
        

        angle += 1.1f;

        if(targetObj != null)
        {
            shadowSr.color = MyColorScript.shadowColor;
            Vector3 to = ToTruePos();
            // While xPower exceeds a quarter of myPower the shadow slides down by yPower; after
            // that it snaps to the target's hit point at depth -8.
            if (xPower > myPower / 4)
            {
                shadowSprite.position = new Vector3(shadowSprite.position.x, shadowSprite.position.y - yPower * Time.deltaTime, -8);
            }
            else
            {
                shadowSprite.position = new Vector3(to.x, to.y, -8);
            }
        }
        else
        {
            shadowSr.color = new Color(0, 0, 0, 0);
        }
        
    }

    /// <summary>
    /// The first call stores the arrow's current position on the target's HpColliderHelper and
    /// returns that same position; later calls return the stored point.
    /// </summary>
    private Vector3 ToTruePos()
    {
        GameObject target = targetObj;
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

    /// <summary>
    /// Signed angle from the world x axis to the target in the XY plane, from -180 to 180; a target
    /// straight above gives 90.
    /// </summary>
    private float Angle360(Vector3 to)
    {
        Vector2 npcVec2 = new Vector2(to.x, to.y);
        Vector2 bulletVec2 = new Vector2(transform.position.x, transform.position.y);
        float degrees = Vector2.Angle(Vector2.right, npcVec2 - bulletVec2);
        return npcVec2.y > bulletVec2.y ? degrees : -degrees;
    }

    public void SetArrowEnable(float x, float y)
    {
        // Nudges the inputs: x below stoneSpeed gains 0.1 and a negative y gains 11, so y -3
        // becomes 8.
        if (x < stoneSpeed) x += 0.1f;
        if (y < 0) y += 11f;

        yPower = y;
        xPower = x;
        myPower = Mathf.Sqrt(Mathf.Pow(xPower, 2f) + Mathf.Pow(yPower, 2f));
        angle = 0f;
        this.gameObject.SetActive(true);
        // Outside battle, a throw of power 300 or more from outside the sea is reported to other
        // players; xPower 400 gives AddForceXRate 0.8 and an angle of 90 is sent as 45.
        if(SceneController.inBattle == false && xPower >= 300)
        {
            SeaEnter seaEnter = GetComponent<SeaEnter>();
            if(seaEnter != null)
            {
                if(seaEnter.isOutSea)
                {
                    AwakenDolphins awakenDolphins = GameObject.FindObjectOfType<AwakenDolphins>();
                    if(awakenDolphins != null)
                    {
                        ThrowArrowMsg msg = new ThrowArrowMsg()
                        {
                            Sid = awakenDolphins.GetInstanceID(),
                            CurHp = awakenDolphins.Hp,
                            Angle = (byte)(Angle360(awakenDolphins.transform.position)/2),
                            AddForceXRate = (1f * xPower) / 500,
                            Distance = Vector3.Distance(awakenDolphins.transform.position, PeoplePlayer.instance.transform.position)
                        };

                        NetDataProcess.MelviRo.OtherPlayerMgr.Instance().ThrowArrow(msg);
                    }
                }
            }
        }
    }

    public void EnterWater()
    {
        beTarget = false;
        // Entering water keeps a third of the horizontal power, so 450 becomes 150, and flattens
        // the arc with a small stoneSpeed and angle.
        xPower *= 1f / 3f;
        Debug.LogError("EnterWater");
        yPower = 10;
        stoneSpeed = 0.1f;
        angle = 1.8f;
        inWater = true;
    }

    public void OutWater()
    {
        beTarget = false;
        inWater = false;
    }

    private void OnTriggerEnter(Collider collider)
    {
        if (canHurt == false)
            return;

        if (collider.gameObject.layer == LayerMask.NameToLayer("LandBarrier"))
        {
            if (lastSeaEnterHashCode.Contains(collider.GetHashCode()))
            {
                return;
            }
            throwNum = 1;
            return;
        }

        if (collider.gameObject.layer == LayerMask.NameToLayer("throwTarget"))
        {
            if (inWater)
                return;

            HpColliderHelper colliderHelper = collider.GetComponent<HpColliderHelper>();
            if (colliderHelper != null)
                colliderHelper.SetBeHitPoint(collider.transform.position + transform.position - this.transform.position);

            targetObj = collider.gameObject;
            AwakenDolphins awaken = collider.GetComponentInParent<AwakenDolphins>();

            if (awaken != null)
            {
                if (xPower >= 200)
                {
                    // Online, current Hp minus 2 is sent through OtherPlayerMgr and local Hp is
                    // left alone; offline, Hp drops by 1 here.
                    if (NetHandlerMgr.Instance().CurConnState == ESocketConnState.Success
                && PeoplePlayer.instance.UserId > 0)
                    {
                        ThrowArrowMsg msg = new ThrowArrowMsg()
                        {
                            Sid = awaken.GetInstanceID(),
                            CurHp = awaken.Hp - 2,
                            Angle = (byte)(Angle360(awaken.transform.position)/2),
                            Distance = Vector3.Distance(transform.position, PeoplePlayer.instance.transform.position)
                        };

                        NetDataProcess.MelviRo.OtherPlayerMgr.Instance().ThrowArrow(msg);
                    }
                    else
                        awaken.Hp -= 1;
                    
                    awaken.BeHitBack(this.gameObject);
                }
            }

            beTarget = true;
            xPower = 0;
            yPower = 0;
            stoneSpeed = 0;

            FlowPackage flow = new FlowPackage();
            flow.pepUpdateCellId = PeoplePlayer.instance.PlayerHide;
            flow.abID = 1001;
            flow.evenType = event_type.atk_animal;
            flow.even_val = Animation.StringToHash("dead");
            PeoplePlayer.instance.playerFlow.AddFlow(flow);
        }
    }
}
