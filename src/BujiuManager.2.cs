using System.Collections;
using UnityEngine;

public partial class BujiuManager : MonoBehaviour
{
	private IEnumerator RequestVerifyCode(string code)
	{
		yield break;
	}
}
