using UnityEngine;

/// <summary>
/// Pairs a Wuping with a position; Vector3 is a struct, copied on assignment.
/// </summary>
public class AnimalMap
{
    public Wuping animal;
    public Vector3 pos;
}
