using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The play scene's confirm box. A decision asks the player first: "ThrowAway" drops the chosen
/// thing from the bag, "PileUp" builds the chosen structure.
/// </summary>
public class systemCanvas : MonoBehaviour
{
	private static systemCanvas instance;

	/// <summary>
	/// The box that asks, with its text and its Sure and Cancel buttons.
	/// </summary>
	public GameObject decisionBox;

	public Text decisionText;

	private string decision;

	public static systemCanvas Instance()
	{
		return instance;
	}

	private void Awake()
	{
		instance = this;
	}

	public void ShowReallyDecision(string decision)
	{
		this.decision = decision;
		decisionText.text = decision;
		decisionBox.SetActive(true);
	}

	public void SureDecision()
	{
		decisionBox.SetActive(false);
		if (decision == "ThrowAway")
		{
			HandWupingManager.instance.DropLastSelectThing();
		}
		else if (decision == "PileUp")
		{
			HandWupingManager.instance.StartBuildThing();
		}
	}

	public void CancelDecision()
	{
		decisionBox.SetActive(false);
	}

	public void ShowYouLackMaterial()
	{
		TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.cailiaobuzu.TrimEnd('：'));
	}

	public void Hailezi()
	{
		TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.paghuode[24]);
	}
}
