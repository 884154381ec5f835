/*
 * A scene component whose IsTutorialStart always answers false.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
	public bool IsTutorialStart()
	{
		return false;
	}
}
