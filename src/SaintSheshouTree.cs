using UnityEngine;

/// <summary>
/// Archer-tree object; ShootTheBoard is public so other scripts, such as the trigger below, can
/// call it.
/// </summary>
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
    }
    private void Update()
    {
    }
    /// <summary>
    /// Coroutine; it must be started with StartCoroutine to run.
    /// </summary>
    private System.Collections.IEnumerator SpeakAiaoluosi()
    {
        return null;
    }
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
    }
    private void Init()
    {
    }
    public void ShootTheBoard()
    {
    }
    public SaintSheshouTree()
    {
    }
}
