using UnityEngine;

/// <summary>
/// The play scene's confirm box. A decision asks the player first: "ThrowAway" drops the chosen
/// thing from the bag, "PileUp" builds the chosen structure.
/// </summary>
public class systemCanvas : MonoBehaviour
{
	private static systemCanvas instance;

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
		Main.Instance.snsMgr.ShowConfirmCancel(decision, () =>
		{
			if (decision == "ThrowAway")
			{
				HandWupingManager.instance.DropLastSelectThing();
			}
			else if (decision == "PileUp")
			{
				HandWupingManager.instance.StartBuildThing();
			}
		}, null, true, false, 1f);
	}

	public void ShowYouLackMaterial()
	{
		TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.cailiaobuzu);
	}

	public void Hailezi()
	{
		TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.paghuode[24]);
	}
}
