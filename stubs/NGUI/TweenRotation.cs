// Stand-in for NGUI's TweenRotation (the NGUI UI asset): the component type the scripts keep. No tween
// is called yet.
using UnityEngine;

public class TweenRotation : MonoBehaviour
{
}
