using System.Collections;
using SimpleJSON;
using UnityEngine;

public partial class AliWxPayBox : MonoBehaviour
{
	private IndexRechargeManager manager;

	public void SetUp(IndexRechargeManager manager)
	{
		this.manager = manager;
	}

	/// <summary>
	/// Asks the server whether the order is paid. A paid order gives its gold and closes the box; an
	/// unpaid one shows the finish box, unless the player cancels it.
	/// </summary>
	private IEnumerator CheckFinishOrder(bool cancel)
	{
		yield return base.StartCoroutine(Service.Instance.httpService.RequestParams("?userid=" + GameData.accountInfo.id + "&orderId=" + this.waitOrderId + "&needmoney=0", "/f_update_wait_order_status", false, true));
		JSONNode resultNode = Service.Instance.httpService.resultNode;
		this.payDoing = false;
		this.checking = false;
		if (resultNode != null && resultNode["pass"].AsBool)
		{
			base.gameObject.SetActive(false);
			this.manager.BuyGoldSuccess(resultNode["goldNum"].AsInt);
			yield break;
		}
		if (cancel)
		{
			base.gameObject.SetActive(false);
			yield break;
		}
		this.finishBox.SetActive(true);
	}
}
