using UnityEngine;

/// <summary>
/// Twin-teleport object; shunyiObj, clothes and circleObj come from the inspector, while the audio
/// and moved objects are private.
/// </summary>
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
    }
    private void Update()
    {
    }
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
    }
    private void OnTriggerEnter(Collider collider)
    {
    }
    private void OnTriggerExit(Collider collider)
    {
    }
    private void StartMoveLiegou()
    {
    }
    /// <summary>
    /// Coroutine; it only runs when passed to StartCoroutine, and calling it directly does nothing.
    /// </summary>
    private System.Collections.IEnumerator MoveTheLiegou()
    {
        return null;
    }
    private void StartMovePeople()
    {
    }
    private System.Collections.IEnumerator MoveThePeople()
    {
        return null;
    }
    public HideTaskSaintShuangziShengyi()
    {
    }
}
