using System.Collections;
using UnityEngine;

public partial class AliWxPayBox : MonoBehaviour
{
	private IndexRechargeManager manager;

	public void SetUp(IndexRechargeManager manager)
	{
		this.manager = manager;
	}

	private IEnumerator CheckFinishOrder(bool cancel)
	{
		yield break;
	}
}
