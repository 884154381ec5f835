using UnityEngine;

/// <summary>The tutorial: its step now and the object its pointer shows the player to touch.</summary>
public class TutorialController : MonoBehaviour
{
	public static TutorialController instance;

	public int currentStep;

	public string touchTarget;

	private void Awake()
	{
		instance = this;
	}

	public void TouchMove(string target)
	{
		touchTarget = target;
	}

	public void StepDone()
	{
		currentStep++;
		touchTarget = null;
	}
}
