/*
 * Sends the account board's register, login and forgotten-mail requests through the shared HTTP
 * service and judges the answer it leaves in resultNode. Each page's loading image is hidden
 * first. A null result means no connection. For register and login, any code but 0 shows the
 * server's message, and success stores the account through SignIn.
 */
using System.Collections;
using SimpleJSON;
using UnityEngine;

public partial class AccountLoginManager : MonoBehaviour
{
	private bool PlayFinish()
	{
		return !this.pageSource.isPlaying;
	}

	private IEnumerator RequestRegister(string userName, string password, string nickname)
	{
		// Every value is escaped, so a name like a&b is sent as a%26b and cannot add a field to
		// the query.
		string url = "?userName=" + System.Uri.EscapeDataString(userName) + "&password=" + System.Uri.EscapeDataString(password) + "&nickName=" + System.Uri.EscapeDataString(nickname);
		yield return base.StartCoroutine(Service.Instance.httpService.RequestParams(url, "/f_register", false, false));
		// resultNode is the service's shared field, read right after this request's coroutine
		// ends.
		JSONNode resultNode = Service.Instance.httpService.resultNode;
		this.newLoadingImage.SetActive(false);
		if (resultNode == null || resultNode["code"].AsInt != 0)
		{
			this.ShowErrorText(resultNode == null ? Tag.net_notconnect.GetInnerText() : AccountUtil.GetErrorMsg(resultNode["msg"]));
			yield break;
		}
		this.SignIn(userName, resultNode);
	}

	private IEnumerator RequestLogin(string userName, string password)
	{
		string url = "?userName=" + System.Uri.EscapeDataString(userName) + "&password=" + System.Uri.EscapeDataString(password);
		yield return base.StartCoroutine(Service.Instance.httpService.RequestParams(url, "/f_login", false, false));
		JSONNode resultNode = Service.Instance.httpService.resultNode;
		this.loginLoadingImage.SetActive(false);
		if (resultNode == null || resultNode["code"].AsInt != 0)
		{
			this.ShowLoginErrorText(resultNode == null ? Tag.net_notconnect.GetInnerText() : AccountUtil.GetErrorMsg(resultNode["msg"]));
			yield break;
		}
		this.SignIn(userName, resultNode);
	}

	private void SignIn(string userName, JSONNode resultNode)
	{
		// The data node's JSON text is parsed into AccountInfo and stored. The user name is kept
		// both as the temporary name and on PlayerData before the detail shows.
		GameData.accountInfo = JsonUtility.FromJson<AccountInfo>(resultNode["data"].ToString());
		AccountUtil.SetAccountInfo(GameData.accountInfo);
		AccountUtil.SetTempUsername(userName);
		PlayerData.instance.accountName = userName;
		this.ShowAccountDetail();
	}

	private IEnumerator RequestMailForget(string mail)
	{
		yield return base.StartCoroutine(Service.Instance.httpService.RequestParams("?mail=" + System.Uri.EscapeDataString(mail), "/f_mail_forget", false, false));
		JSONNode resultNode = Service.Instance.httpService.resultNode;
		this.emailLoadingImage.SetActive(false);
		if (resultNode == null)
		{
			this.ShowEmailErrorText(Tag.net_notconnect.GetInnerText(), false);
			yield break;
		}
		// Unlike login and register, the server's message shows either way. The second argument is
		// true only when the code is 0.
		this.ShowEmailErrorText(AccountUtil.GetErrorMsg(resultNode["msg"]), resultNode["code"].AsInt == 0);
	}
}
