/*
 * Copies the inspector's sorting layer and order onto this object's Renderer once, at Start.
 */
using UnityEngine;


public class ResetSortOrder : MonoBehaviour
{
    public SortingLayers layer;
    public int order;
    private void Start()
    {
        Renderer _r = this.GetComponent<Renderer>();
        _r.sortingLayerID = MyColliderHelper.GetSortingLayerID(layer);
        _r.sortingOrder = order;
    }
}
