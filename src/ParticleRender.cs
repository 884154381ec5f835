/*
 * Moves this object's renderer onto the "indcator" sorting layer on wake.
 */
using UnityEngine;

public class ParticleRender : MonoBehaviour
{
    void Awake()
    {

        GetComponent<ParticleSystemRenderer>().sortingLayerName =
            GetComponent<Renderer>().sortingLayerName = "indcator";
    }
}
