using UnityEngine;

/// <summary>
/// The guiding finger over the pause board: it points at one of its buttons.
/// </summary>
public class FingerGuideManager : MonoBehaviour
{
	public static FingerGuideManager instance;

	/// <summary>
	/// A finger for each of the board's buttons, the first for button 1.
	/// </summary>
	public GameObject[] fingers;

	private void Awake()
	{
		instance = this;
	}

	public void SwitchExitBtn(int btn)
	{
		for (int i = 0; i < fingers.Length; i++)
		{
			fingers[i].SetActive(i == btn - 1);
		}
	}
}
