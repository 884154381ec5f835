using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A flag that counts the animals brought to it and shows the count.
/// </summary>
public class FrogFlag : MonoBehaviour
{
	public int gettingNum;

	public int detailNum;

	public GameObject toFlagPanel;

	public void RefreshFlag()
	{
		Text text = GetComponentInChildren<Text>();
		if (text != null)
		{
			text.text = gettingNum.ToString();
		}
	}
}
