using UnityEngine;

/// <summary>
/// The judgements of the stage's story: whether wood went into a box, whether the oil may be
/// replaced, whether the potato keeps, and what ends the bag's use.
/// </summary>
public class PanduanManager : MonoBehaviour
{
	public static PanduanManager instance;

	public bool Muliaoyonglaijiaxiangzi;

	public bool Chunyouzaizhekereplace;

	public bool Tudouyicunshanming;

	public int Tudouyicunshanming2;

	private void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Tells the player the thing is of no more use.
	/// </summary>
	public void Uselessthing()
	{
		TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.mushengbuhao);
	}

	public void CloseHandWuping()
	{
		HandWupingManager.instance.HideHandThingList();
		HandWupingManager.instance.HideActionBtn();
	}
}
