using UnityEngine;

/// <summary>
/// Empty subclass of BaseHuluWupi; the separate type alone marks this gourd kind.
/// </summary>
public class YellowHulu : BaseHuluWupi
{
}
