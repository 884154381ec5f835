using UnityEngine;

/// <summary>
/// Inherits everything from BaseHuluWupi and overrides nothing, like the other three gourd kinds.
/// </summary>
public class ZiHulu : BaseHuluWupi
{
}
