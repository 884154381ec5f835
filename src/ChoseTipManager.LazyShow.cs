using System.Collections;
using UnityEngine;

public partial class ChoseTipManager : MonoBehaviour
{
	/// <summary>
	/// Shows the text a frame later, with the back sized to it.
	/// </summary>
	private IEnumerator LazyShowText()
	{
		yield return null;
		this.backRect.sizeDelta = new Vector2(Mathf.Max(210f, this.text.preferredWidth), 64f);
		this.text.gameObject.SetActive(true);
		this.backImage.gameObject.SetActive(true);
	}
}
