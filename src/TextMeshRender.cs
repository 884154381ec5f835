using UnityEngine;

public class TextMeshRender : MonoBehaviour
{
    MeshRenderer pr;
    void Awake()
    {
        pr = GetComponent<MeshRenderer>();
        // Order 1 draws this mesh above order-0 renderers on the same layer.
        pr.sortingLayerName = "indcator";
        pr.sortingOrder = 1;
    }
}
