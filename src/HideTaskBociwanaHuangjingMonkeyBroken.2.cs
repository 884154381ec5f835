using UnityEngine;

/// <summary>
/// Has no fields or callbacks, so attaching it changes no behaviour by itself.
/// </summary>
public class HideTaskBociwanaHuangjingMonkeyBroken : MonoBehaviour
{
}
