/*
 * A scene component whose start and stop calls change nothing.
 */
using UnityEngine;

public class RechargeTipView : MonoBehaviour
{
	public void ShowStart()
	{
	}

	public void ShowStop()
	{
	}
}
