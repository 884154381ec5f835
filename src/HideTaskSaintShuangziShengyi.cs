/*
 * Teleports the player, or an object named after Animals.Liegou, to circleObj one second after it
 * enters this trigger, if it is still inside by then. For the player it also shows shunyiObj,
 * plays the sound and fades the clothes sprite toward gray during that second. If the player was
 * moved, it then starts a ten-second cooldown, during which entries by either are ignored.
 */
using UnityEngine;

public class HideTaskSaintShuangziShengyi : BaseWupi
{
    // Fields
    public GameObject shunyiObj;
    public SpriteRenderer clothes;
    private AudioSource shunyiAudio;
    private GameObject liegouObj;
    private GameObject peopleObj;
    public GameObject circleObj;
    private float cdTime;
    private bool colorDown;
    private float colorDownTime;

    // Methods
    private void Awake()
    {
        this.shunyiAudio = this.GetComponent<AudioSource>();
    }
    private void Update()
    {
        if (this.cdTime > 0f)
        {
            this.cdTime -= Time.deltaTime;
        }
        if (this.colorDown)
        {
            this.colorDownTime += Time.deltaTime;
            // colorDownTime counts seconds, so the tint is half gray at 0.5 seconds and fully gray
            // from one second on, because Lerp clamps its factor to 1.
            this.clothes.color = Color.Lerp(Color.white, Color.gray, this.colorDownTime);
        }
    }
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        this.shunyiObj.SetActive(false);
    }
    private void OnTriggerEnter(Collider collider)
    {
        if (this.cdTime <= 0f)
        {
            if (collider.gameObject.tag == GameTag.PLAYER)
            {
                this.peopleObj = collider.gameObject;
                this.StartMovePeople();
            }
            else if (collider.gameObject.name == Animals.Liegou.ToString())
            {
                this.liegouObj = collider.gameObject;
                this.StartMoveLiegou();
            }
        }
    }
    private void OnTriggerExit(Collider collider)
    {
        // Clearing the stored reference on exit is how the delayed coroutines tell that the target
        // left before the second passed.
        if (collider.gameObject == this.peopleObj)
        {
            this.peopleObj = null;
        }
        if (collider.gameObject == this.liegouObj)
        {
            this.liegouObj = null;
        }
    }
    private void StartMoveLiegou()
    {
        this.StartCoroutine(this.MoveTheLiegou());
    }
    private System.Collections.IEnumerator MoveTheLiegou()
    {
        yield return new WaitForSeconds(1f);
        if (this.liegouObj != null)
        {
            // Moving the Liegou object sets no cooldown, so this can repeat each time it
            // re-enters.
            this.liegouObj.transform.position = this.circleObj.transform.position;
            this.liegouObj = null;
        }
    }
    private void StartMovePeople()
    {
        this.shunyiObj.SetActive(true);
        this.shunyiAudio.Play();
        this.colorDown = true;
        this.colorDownTime = 0f;
        this.StartCoroutine(this.MoveThePeople());
    }
    private System.Collections.IEnumerator MoveThePeople()
    {
        yield return new WaitForSeconds(1f);
        this.shunyiObj.SetActive(false);
        this.colorDown = false;
        this.clothes.color = Color.white;
        if (this.peopleObj != null)
        {
            this.peopleObj.transform.position = this.circleObj.transform.position;
            this.peopleObj = null;
            // The cooldown starts only when the player was actually moved; a player who stepped
            // out in time triggers again on the next entry.
            this.cdTime = 10f;
        }
    }
    public HideTaskSaintShuangziShengyi()
    {
    }
}
