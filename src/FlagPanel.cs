using UnityEngine;

/// <summary>
/// The board of a flag, showing the reward its captures earn.
/// </summary>
public class FlagPanel : MonoBehaviour
{
	public GameObject generalReward;
}
