using UnityEngine;

/// <summary>
/// Adds nothing to BaseHuluWupi, so its behaviour matches the other gourd kinds exactly.
/// </summary>
public class RedHulu : BaseHuluWupi
{
}
