/*
 * Drives a companion figure that trails the player character, reading the player through
 * PeoplePlayer.instance once a coroutine started in Awake has finished at the end of the first
 * frame. Each physics step checks FishPugong.instance.onGame. Outside the game it starts following
 * once and idles; while a disable timer runs it fades its sprites in, and when the timer ends it
 * restores them to full opacity. Inside the game it runs and keeps fading in. EnterWater, reached
 * through the first ToBeHurt call, moves it to a sea start point, spawns two effects and schedules
 * LaolaDisable to hide its sprites just after the fade timer ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LaolaFalsePlayer : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awakened instance is the one other code reaches; OutWater
    /// also goes through it.
    /// </summary>
    public static LaolaFalsePlayer instance;
    private PeoplePlayer edPlayer;
    private Animator anim;
    private bool followEd;
    /// <summary>
    /// Becomes true only after InitParam has fetched the player, animator and rigidbody, and the
    /// follow step waits on it.
    /// </summary>
    private bool initEnd;
    private float countTimeMax;
    private float countTime;
    private bool walkFollowTarget;
    private Vector3 walkTargetPosition;
    private float moveX;
    private float moveY;
    private float walkSpeed;
    private bool faceRight;
    public List<int> lastSeaEnterHashCode;
    private bool intoWater;
    public SpriteRenderer shadow;
    public SpriteRenderer[] buttomLegs;
    public GameObject enterWaterFollower;
    public PeopleSound peopleSound;
    public bool canMove;
    private Rigidbody rigidBody;
    public Transform mousePoint;
    private int hurtNum;
    private bool startDisable;
    /// <summary>
    /// Seconds left in the fade-in that EnterWater starts at 3. While it is above zero FixedUpdate
    /// raises alpha; once it reaches zero alpha is forced to 1 and the second renderer goes back to
    /// the "Player" layer.
    /// </summary>
    private float startDisableTime;
    /// <summary>
    /// FixedUpdate reads indexes 0 and 1 and toggles the parent of index 0, so the array needs at
    /// least two renderers sharing that parent.
    /// </summary>
    public SpriteRenderer[] allRenders;

    private void Awake()
    {
        instance = this;
        StartCoroutine(InitParam());
        walkSpeed = 1f;
    }
    IEnumerator InitParam()
    {
        // Waiting until the end of the frame lets other objects' Awake run first, so
        // PeoplePlayer.instance is set before it is read.
        yield return new WaitForEndOfFrame();
        edPlayer = PeoplePlayer.instance;
        anim = GetComponent<Animator>();
        rigidBody = GetComponent<Rigidbody>();
        initEnd = true;
    }
    private void FixedUpdate()
    {
        if (followEd && edPlayer != null && initEnd)
        {
            Vector3 pos = transform.position;
            // The lerp factor grows with the distance to a point 0.2 above the player. At distance
            // 1 the figure closes 55% of the gap in one step; from about 1.82 upward the factor
            // reaches 1 and it lands on the point at once.
            pos = Vector3.Lerp(pos, edPlayer.transform.position + new Vector3(0, 0.2f), 0 + 0.55f * Vector3.Distance(pos, edPlayer.transform.position + new Vector3(0, 0.2f)));
            // Depth is pinned 0.1 below the player's z, whatever the lerp produced.
            pos.z = edPlayer.transform.position.z - 0.1f;
            transform.position = pos;
            CountMoveXY();
        }

        if (countTimeMax > 0)
        {
            countTimeMax = countTimeMax - Time.deltaTime;
        }
        if (!FishPugong.instance.onGame)
        {
            // followEd is false only before the first pass here, so this setup runs once: face
            // right, idle, start following, hide the shadow, and set countTime to 0.5 s in easy
            // play or 1.5 s otherwise.
            if (!followEd)
            {
                SetFaceRight(true);
                ToIdle();
                followEd = true;
                shadow.enabled = false;
                if (BaseParam.isEasyPlay)
                {
                    countTime = 0.5f;
                }
                else
                {
                    countTime = 1.5f;
                }
            }
            if (countTime > 0)
            {
                countTime = countTime - Time.deltaTime;
            }
            if (startDisableTime > 0)
            {
                startDisableTime -= Time.deltaTime;
                // On the first step of a fade the renderers' parent is still hidden, so all
                // colours drop to alpha 0 before it is shown and the figure appears from fully
                // transparent.
                if (!allRenders[0].transform.parent.gameObject.activeInHierarchy)
                {
                    Color aplha = allRenders[0].color;
                    aplha.a = 0;
                    foreach (SpriteRenderer item in allRenders)
                    {
                        item.color = aplha;
                        item.sortingLayerName = "Laola";
                    }
                    allRenders[1].sortingLayerName = "Laola";
                    allRenders[0].transform.parent.gameObject.SetActive(true);
                }
                else
                {
                    Color aplha = allRenders[0].color;
                    // Each physics step adds 1/50 to alpha; at 50 steps per second the sprites
                    // reach full opacity in about one second.
                    aplha.a = aplha.a + 1f / 50;
                    foreach (SpriteRenderer item in allRenders)
                    {
                        item.color = aplha;
                        item.sortingLayerName = "Laola";
                    }
                    allRenders[1].sortingLayerName = "Laola";
                }
            }
            else
            {
                // Once the timer has run out the sprites jump to alpha 1 and the second renderer
                // returns to the "Player" layer; during the fade it stays on "Laola" with the
                // rest.
                if (allRenders[0].transform.parent.gameObject.activeInHierarchy)
                {
                    Color aplha = allRenders[0].color;
                    aplha.a = 1;
                    foreach (SpriteRenderer item in allRenders)
                    {
                        item.color = aplha;
                        item.sortingLayerName = "Laola";
                    }
                    allRenders[1].sortingLayerName = "Player";
                }
            }
        }
        else
        {
            // During the game the figure runs and fades in the same way, with no timer limiting
            // the fade.
            ToRun();
            if (!allRenders[0].transform.parent.gameObject.activeInHierarchy)
            {
                Color aplha = allRenders[0].color;
                aplha.a = 0;
                foreach (SpriteRenderer item in allRenders)
                {
                    item.color = aplha;
                    item.sortingLayerName = "Laola";
                }
                allRenders[1].sortingLayerName = "Laola";
                allRenders[0].transform.parent.gameObject.SetActive(true);
            }
            else
            {
                Color aplha = allRenders[0].color;
                aplha.a = aplha.a + 1f / 50;
                foreach (SpriteRenderer item in allRenders)
                {
                    item.color = aplha;
                    item.sortingLayerName = "Laola";
                }
                allRenders[1].sortingLayerName = "Laola";
            }
        }
    }
    /// <summary>
    /// Stores the horizontal and vertical gap to the player as absolute values.
    /// </summary>
    private void CountMoveXY()
    {
        if (edPlayer != null)
        {
            Vector3 pos = transform.position;
            Vector3 edpos = edPlayer.transform.position;
            moveX = Mathf.Abs(pos.x - edpos.x);
            moveY = Mathf.Abs(pos.y - edpos.y);
        }
    }
    /// <summary>
    /// Facing left is done by mirroring the x scale to -1.
    /// </summary>
    private void SetFaceRight(bool face)
    {
        faceRight = face;
        if (faceRight)
        {
            transform.localScale = new Vector3(1, 1, 1);
        }
        else
        {
            transform.localScale = new Vector3(-1, 1, 1);
        }
    }
    /// <summary>
    /// Acts only when a farm front exists. Deactivating the object also stops its FixedUpdate, and
    /// the new position makes it reappear at the farm start point.
    /// </summary>
    public void OutWater()
    {
        if (FarmFrontManager._farmFront != null)
        {
            LaolaFalsePlayer.instance.gameObject.SetActive(false);
            transform.position = FarmFrontManager._farmFront.playerStartPoint.position;
        }
    }
    public void EnterWater()
    {
        if (SeaManager.instance != null)
        {
            // Script 201 places it exactly on the third sea start point; any other script puts it
            // 1 unit further along z.
            if (GameManager.curenScriptId == 201)
            {
                transform.position = SeaManager.instance.seaStartPos[2].position;
            }
            else
            {
                transform.position = SeaManager.instance.seaStartPos[2].position + new Vector3(0, 0, 1f);
            }
            GameObject damu = ResManager.LoadEffect(1002);
            GameObject yuban = ResManager.LoadEffect(1011);
            yuban.transform.parent = SeaManager.instance.seaMiddleParent;
            yuban.transform.position = SeaManager.instance.seaStartPos[2].position;
            damu.transform.parent = SeaManager.instance.seaMiddleParent;
            damu.transform.localPosition = new Vector3(0, 5.7f, 0);
            // The first effect is removed after 2 s and the second after 7 s.
            Destroy(damu, 2f);
            Destroy(yuban, 7f);
            startDisable = true;
            startDisableTime = 3f;
            // Runs about 0.1 s after the 3 s fade timer expires, so FixedUpdate has briefly set
            // alpha to 1 before LaolaDisable hides the sprites' parent.
            Invoke("LaolaDisable", 3.1f);
            ScenceManager.instance.OpenEntrance();
        }
    }
    /// <summary>
    /// Clears every animator flag this class drives.
    /// </summary>
    private void ToIdle()
    {
        anim.SetBool("tixin", false);
        anim.SetBool("run", false);
        anim.SetBool("up_stand", false);
        anim.SetBool("down_stand", false);
        anim.SetBool("low_stand", false);
    }
    /// <summary>
    /// Sets the same flags as ToIdle, with only "run" turned on.
    /// </summary>
    private void ToRun()
    {
        anim.SetBool("tixin", false);
        anim.SetBool("run", true);
        anim.SetBool("up_stand", false);
        anim.SetBool("down_stand", false);
        anim.SetBool("low_stand", false);
    }
    public void ToBeHurt()
    {
        // Only the first hit calls EnterWater, and only while the sprites' parent is visible;
        // later hits just raise the count.
        hurtNum++;
        switch (hurtNum)
        {
            case 1:
                if (allRenders[0].transform.parent.gameObject.activeInHierarchy)
                {
                    EnterWater();
                }
                break;
            default:

                break;
        }
    }
    private void LaolaDisable()
    {
        // Hides only the sprites' parent, not this object, so FixedUpdate keeps running and a
        // later fade can show it again.
        if (SeaManager.instance.seaMiddleParent != null)
        {
            allRenders[0].transform.parent.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Waits one second and finishes without any further effect.
    /// </summary>
    IEnumerator StandUp()
    {
        yield return new WaitForSeconds(1f);
    }
}
