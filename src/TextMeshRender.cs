/*
 * Puts this object's MeshRenderer on the "indcator" sorting layer at order 1 when it wakes.
 */
using UnityEngine;

public class TextMeshRender : MonoBehaviour
{
    MeshRenderer meshRenderer;
    void Awake()
    {
        meshRenderer = GetComponent<MeshRenderer>();
        meshRenderer.sortingLayerName = "indcator";
        meshRenderer.sortingOrder = 1;
    }
}
