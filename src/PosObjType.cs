using UnityEngine;

/// <summary>
/// How dangerous an animal is: the escapes from traps it gets.
/// </summary>
public class PosObjType : MonoBehaviour
{
	public int dangerValue;
}
