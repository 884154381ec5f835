/*
 * Tints its sprite white when saintHome is finished for the given end value and gray otherwise;
 * the renderer is fetched in Awake.
 */
using UnityEngine;

public class HideTaskSaintSignEnity : MonoBehaviour
{
    // Fields
    public SaintHome saintHome;
    private SpriteRenderer render;

    // Methods
    private void Awake()
    {
        this.render = this.GetComponent<SpriteRenderer>();
    }
    public void CheckShowColor(int end)
    {
        this.render.color = this.saintHome.IsFinished(end) ? Color.white : Color.gray;
    }
}
