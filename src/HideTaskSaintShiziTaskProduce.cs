using UnityEngine;

/// <summary>
/// Spawner that tracks trigger enter and exit, so presence inside the volume can be told apart from
/// a single touch.
/// </summary>
public class HideTaskSaintShiziTaskProduce : BaseWupi
{
    // Fields
    private bool produceLight;
    private float produceTime;
    /// <summary>
    /// Prefab name held as a string, so spawning depends on an exact name match.
    /// </summary>
    private string lightPrefabName;
    private float produceTime2;

    // Methods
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
    public HideTaskSaintShiziTaskProduce()
    {
    }
}
