using UnityEngine;

/// <summary>
/// What a carried thing is: the gourd gem it holds, if any.
/// </summary>
public class WupiTypeInfo : MonoBehaviour
{
	public HuluBaoshiEnity baoshiEnity;
}
