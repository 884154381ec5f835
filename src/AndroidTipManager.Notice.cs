/*
 * Asks /f_get_notice with no parameters and puts the answer's notice field into noticeText. With
 * no answer, the text keeps what it had.
 */
using System.Collections;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;

public partial class AndroidTipManager : MonoBehaviour
{
	public Text noticeText;

	/// <summary>
	/// The notice that the server keeps.
	/// </summary>
	private IEnumerator RequestNotice()
	{
		yield return base.StartCoroutine(Service.Instance.httpService.RequestParams("", "/f_get_notice", false, false));
		JSONNode resultNode = Service.Instance.httpService.resultNode;
		if (resultNode != null)
		{
			this.noticeText.text = resultNode["notice"];
		}
	}
}
