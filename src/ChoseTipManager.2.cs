using System.Collections;
using UnityEngine;

public partial class ChoseTipManager : MonoBehaviour
{
	private IEnumerator LazyShowText()
	{
		yield break;
	}
}
