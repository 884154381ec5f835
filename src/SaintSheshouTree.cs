/*
 * Shows the board as hit or not hit. Init restores the arrow and the board color from
 * SaintHome.Sheshou's finished state. ShootTheBoard marks the board hit once, plays the sound,
 * sets Sheshou finished and has the AI friend speak a second later.
 */
using UnityEngine;

public class SaintSheshouTree : BaseWupi
{
    // Fields
    public GameObject arrowObj;
    public SpriteRenderer boardRenderer;
    private bool shootHit;
    private float shootHitTime;
    private AudioSource treeAudio;

    // Methods
    private void Awake()
    {
        this.treeAudio = this.GetComponent<AudioSource>();
    }
    private void Update()
    {
    }
    private System.Collections.IEnumerator SpeakAiaoluosi()
    {
        yield return new WaitForSeconds(1f);
        AiFriendPanelController.instance.AiFriendSpeak(GameManager_Build.GetLocalStr((int)LangKey.SaintSheshouFinish));
    }
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        this.Init();
    }
    private void Init()
    {
        // Reading the stored state here keeps the arrow showing on a board that was hit earlier
        // when it is shown again.
        this.shootHit = SaintHome.Sheshou.IsFinished(PlayerManager.instance.showEnd);
        this.arrowObj.SetActive(this.shootHit);
        this.boardRenderer.color = this.shootHit ? Color.white : Color.gray;
    }
    public void ShootTheBoard()
    {
        if (this.shootHit)
        {
            // This guard turns every later call into a no-op, so the sound, the finish call and
            // the speech happen only once.
            return;
        }
        this.shootHit = true;
        this.arrowObj.SetActive(true);
        this.boardRenderer.color = Color.white;
        this.treeAudio.Play();
        SaintHome.Sheshou.SetFinished();
        this.StartCoroutine(this.SpeakAiaoluosi());
    }
    public SaintSheshouTree()
    {
    }
}
