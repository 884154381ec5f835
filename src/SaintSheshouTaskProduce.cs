using UnityEngine;

/// <summary>
/// Spawner with the same trigger-enter/exit pattern, using two prefab names.
/// </summary>
public class SaintSheshouTaskProduce : BaseWupi
{
    // Fields
    private bool produceLight;
    private float produceTime;
    private string lightPrefabName;
    private string zhushunPrefabName;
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
    public SaintSheshouTaskProduce()
    {
    }
}
