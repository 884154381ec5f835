using UnityEngine;

/// <summary>
/// The minimap's icon of the animal of a home. A struct: a copy changed in place leaves the
/// dictionary's value as it was.
/// </summary>
public struct AnimalMap
{
    public BaseAI animal;
    public Vector3 pos;
    public string attackHome;
    public RectTransform animalIcon;
}
