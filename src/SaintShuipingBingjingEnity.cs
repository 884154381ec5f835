/*
 * Runs an ice crystal spawned by the ice trial task, which calls SetBingjing with itself as owner.
 * When the player touches the trigger, a ray from the crystal must reach the player; if it does,
 * the crystal is parented above the player, the camera zooms and the frozen overlay shows. Update
 * counts the freeze and, after cutHealTime, detaches the crystal, releases the owner's catch flag
 * and restores the renderers. If the crystal touches a "butai" collider instead, it raises the
 * global placed-crystal count read by the puzzle stone, is destroyed, and its owner is
 * reactivated.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 圣杯之试炼[冰之试炼] 
/// </summary>
public class SaintShuipingBingjingEnity : MonoBehaviour
{
    /// <summary>
    /// This is the crystal that moves. Awake hides it, SetBingjing shows it, a freeze parents it to
    /// the player, and it is destroyed when it reaches the stage.
    /// </summary>
    public GameObject bingjingObj;
    public Transform bingjingTran;
    public Transform bingShadowTran;
    public GameObject frozenObj;
    public SpriteRenderer bingjingRender;
    public SpriteRenderer bingjingShadowRender;
    public SpriteRenderer frozenRender;
    /// <summary>
    /// The owning task is set by SetBingjing. It has to be assigned before any timeout or "butai"
    /// contact, because both handlers dereference it.
    /// </summary>
    private BaseWupi bingjingWp;
    private bool beFrozen;
    private float frozenTime;
    private AudioSource frozenAudio;

    /// <summary>
    /// Freeze length in seconds; Update compares the accumulated frozenTime against it every frame
    /// while frozen.
    /// </summary>
    private float cutHealTime;
    private void Awake()
    {
        this.cutHealTime = 5f;
        this.frozenAudio = this.GetComponent<AudioSource>();
        this.bingjingObj.SetActive(false);
        this.frozenObj.SetActive(false);
    }
    private void Update()
    {
        if (beFrozen)
        {
            //计算持续时间
            frozenTime += Time.deltaTime;
            //检测时间
            if (frozenTime >= this.cutHealTime)
            {
                //冰晶 变小 冰冻消失
                this.bingjingObj.transform.SetParent(null);
                this.bingjingWp.beCatch = false;
                // DrawingCamera.isOn is static and shared. Clearing it here also affects the sound
                // check in the non-frozen branch below.
                DrawingCamera.isOn = false;
                this.GetComponent<CapsuleCollider>().enabled = false;

                this.beFrozen = false;
                this.bingjingRender.enabled = true;
                this.bingjingShadowRender.enabled = true;
                this.frozenObj.SetActive(false);
            }
            else
            {
                //声音
                float progress = (frozenTime % 0.5f);//冰冻光圈频率

                if (progress >= 0.25f)
                {
                    if (!this.frozenAudio.isPlaying)
                    {
                        this.frozenAudio.Play();
                    }
                }
            }
        }else
        {
            // Outside a freeze, the sound is stopped only while the shared camera flag is still
            // on.
            if (DrawingCamera.isOn)
            {
                if (frozenAudio.isPlaying)
                {
                    this.frozenAudio.Stop();
                }

            }
        }
    }

    private void FrozenPeople()
    {
        Vector3 mainPos = bingjingTran.position;
        // The player is looked up by object name on each call, so a GameObject named "Player" must
        // exist.
        Vector3 targetPos = GameObject.Find("Player").transform.position;

        //圈中
        if (Physics.Raycast(mainPos,targetPos - mainPos,out RaycastHit hit))
        {
            if (hit.collider.gameObject.tag == GameTag.PLAYER)
            {
                beFrozen = true;
                this.bingjingObj.transform.SetParent(GameObject.Find("Player").transform);
                // The local offset puts the crystal above and in front of the player, and the
                // reset rotation lines it up with the player.
                this.bingjingObj.transform.localPosition = new Vector3(0,17,7f);
                this.bingjingObj.transform.localEulerAngles = new Vector3(0,0,0);
                CameraMove.instance.trackingPlayer = true;
                DrawingCamera.isOn = true;
                DrawingCamera.ZoomFrozen();
                // This entity's collider is enabled only for the length of a freeze; the timeout
                // in Update disables it again.
                this.GetComponent<CapsuleCollider>().enabled = true;
                CameraMove.instance.trackingPlayer = true;
                DrawingCamera.isOn = true;
                this.bingjingRender.enabled = false;
                this.bingjingShadowRender.enabled = false;
                this.frozenObj.SetActive(true);

            }
        }
    }
    public void SetBingjing(BaseWupi bj,Vector3 pos)
    {
        this.bingjingWp = bj;
        // The position is local to the crystal's parent. The ice trial task passes Vector3.zero,
        // which places the crystal at its spawn origin.
        this.bingjingObj.transform.localPosition = pos;
        this.bingjingObj.SetActive(true);
    }
    private void OnTriggerEnter(Collider collider)
    {
        if (!GlobalVariable.task20or21IsFinish)
        {
            if (collider.gameObject.tag == "butai")
            {
                // Placing the crystal resets the freeze length and raises the global tally by one;
                // the puzzle stone compares this tally against its four slots.
                this.cutHealTime = 5;
                GlobalVariable.yishangBingji++;
                this.bingjingWp.beCatch = false;
                this.bingjingObj.SetActive(false);
                GameObject.Destroy(this.bingjingObj);

                this.bingjingWp.gameObject.SetActive(true);
            }
            else if (collider.gameObject.tag == GameTag.PLAYER)
            {
                this.FrozenPeople();
            }
        }
    }
}
