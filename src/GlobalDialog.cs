using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The global dialog box, showing a text by its id.
/// </summary>
public class GlobalDialog : MonoBehaviour
{
	public Text text;

	public void ShowDialogText(int id)
	{
		base.gameObject.SetActive(true);
		this.text.text = GlobalValue.GetStr(id);
	}
}
