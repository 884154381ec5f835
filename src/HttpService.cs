using System.Collections;
using SimpleJSON;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Asks the game's server, at Constants.HttpUrl, and keeps its answer in resultNode.
/// </summary>
public class HttpService
{
	public JSONNode resultNode;

	/// <summary>
	/// Posts param, a query such as "?uid=1&amp;level=2", to path. resultNode is null when the server
	/// could not be reached.
	/// </summary>
	public IEnumerator RequestParams(string param, string path, bool showWait, bool showError)
	{
		WWWForm form = new WWWForm();
		foreach (string pair in param.TrimStart('?').Split('&', System.StringSplitOptions.RemoveEmptyEntries))
		{
			string[] field = pair.Split('=', 2);
			form.AddField(field[0], field.Length > 1 ? System.Uri.UnescapeDataString(field[1]) : "");
		}
		if (showWait)
		{
			Main.Instance.snsMgr.ShowWaitPanel();
		}
		using (UnityWebRequest request = UnityWebRequest.Post(Constants.HttpUrl + path, form))
		{
			yield return request.SendWebRequest();
			resultNode = request.result == UnityWebRequest.Result.Success ? JSONNode.Parse(request.downloadHandler.text) : null;
		}
		if (showWait)
		{
			Main.Instance.snsMgr.HideWaitPanel();
		}
		if (resultNode == null && showError)
		{
			Main.Instance.snsMgr.ShowConfirmCancel(Tag.net_notconnect.GetInnerText(), null, null, false, false, 0.6f);
		}
	}
}
