using UnityEngine;

/// <summary>
/// Crab-run side quest placed in the level through the shared BeShow entry point of BaseWupi.
/// </summary>
public class HideTaskSaintJuxieTask : BaseWupi
{
    // Fields
    public Transform startPoint;
    public Transform endPoint;
    /// <summary>
    /// Inspector-assigned waypoint sets between startPoint and endPoint; arrays may be empty if the
    /// designer leaves them unset.
    /// </summary>
    public Transform[] middle1List;
    public Transform[] middle2List;
    public HideTaskSaintJuxieGameStart gameStart;
    public HideTaskSaintJuxieGameEnd gameEnd;
    private bool startRun;
    private float timeBetween;
    private int pangxieCount;
    private float totalTime;
    /// <summary>
    /// Public so the inspector or other scripts can read or seed it.
    /// </summary>
    public int leftNum;
    private string prefabName;

    // Methods
    private void Update()
    {
    }
    private System.Collections.IEnumerator EndTheGame()
    {
        return null;
    }
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
    }
    public void GameStart()
    {
    }
    public HideTaskSaintJuxieTask()
    {
    }
}
