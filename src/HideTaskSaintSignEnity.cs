using UnityEngine;

/// <summary>
/// Sign entity whose colour check takes an int argument from its caller.
/// </summary>
public class HideTaskSaintSignEnity : MonoBehaviour
{
    // Fields
    public SaintHome saintHome;
    private SpriteRenderer render;

    // Methods
    private void Awake()
    {
    }
    public void CheckShowColor(int end)
    {
    }
}
