/*
 * Sends a code with the account's id to /f_verify_code and acts on the answer once the loading
 * state is cleared. No answer shows the connection tip. A pass adds the returned gold, saves it
 * and shows the gain. A used code shows the already-sent tip, and anything else shows the
 * wrong-code tip.
 */
using System.Collections;
using SimpleJSON;
using UnityEngine;

public partial class BujiuManager : MonoBehaviour
{
	/// <summary>
	/// Asks the server for the code's gold, which it gives once.
	/// </summary>
	private IEnumerator RequestVerifyCode(string code)
	{
		yield return base.StartCoroutine(Service.Instance.httpService.RequestParams("?userid=" + GameData.accountInfo.id + "&code=" + code, "/f_verify_code", false, false));
		JSONNode resultNode = Service.Instance.httpService.resultNode;
		this.loading = false;
		this.sendingText.gameObject.SetActive(false);
		if (resultNode == null)
		{
			this.ShowNoLineOrTimeErrorTip();
		}
		else if (resultNode["pass"].AsBool)
		{
			int gold = resultNode["gold"].AsInt;
			PlayerManager.instance.lasData.GOLD += gold;
			PlayerManager.instance.SaveGold();
			AddGoldLuoboManager.instance.SetAddGoldShow(gold);
			this.ShowSendedAddGoldSuccessTip(gold);
		}
		else if (resultNode["used"].AsBool)
		{
			this.ShowSendedErrorTip();
		}
		else
		{
			this.ShowCodeWrongErrorTip();
		}
	}
}
