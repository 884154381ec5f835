using UnityEngine;

/// <summary>
/// All behaviour comes from BaseHuluWupi; this type only gives the gourd a distinct kind.
/// </summary>
public class QingHulu : BaseHuluWupi
{
}
