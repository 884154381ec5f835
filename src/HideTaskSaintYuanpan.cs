using UnityEngine;

/// <summary>
/// Star-sign dial that holds the sign entities it checks.
/// </summary>
public class HideTaskSaintYuanpan : BaseWupi
{
    // Fields
    private int checkPutDay;
    /// <summary>
    /// Inspector-filled array; an empty array leaves the dial with no signs to update.
    /// </summary>
    public HideTaskSaintSignEnity[] signEnitys;

    // Methods
    private void Update()
    {
    }
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
    }
    private void CheckXingzuoShow()
    {
    }
    private void OnTriggerEnter(Collider collider)
    {
    }
    public HideTaskSaintYuanpan()
    {
    }
}
