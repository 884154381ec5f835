using UnityEngine;

/// <summary>
/// The stage's mission board: it shows the reward when the mission is done.
/// </summary>
public class UIMission : MonoBehaviour
{
	public static UIMission Instance;

	public GameObject rewardObj;

	public GameObject evaluateObj;

	private void Awake()
	{
		Instance = this;
	}

	public void ShowReward()
	{
		rewardObj.SetActive(true);
	}

	public void ShowRewardAndEvaluate()
	{
		rewardObj.SetActive(true);
		evaluateObj.SetActive(true);
	}
}
