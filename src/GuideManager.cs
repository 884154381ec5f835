using UnityEngine;

/// <summary>
/// Where the player stands in the game's guided story: its process type, the helper's and how it
/// began, and whether saving is locked. The pause board picks its buttons from them.
/// </summary>
public class GuideManager : MonoBehaviour
{
	public enum ProcessType
	{
		normal,
		mainLine,
		mainLineAgain,
		notDone,
		other,
		purchase,
		moreHours,
		adLook
	}

	public enum ProcessTypeHelper
	{
		none,
		notDone,
		plate,
		achieve
	}

	public enum ProcessTypeBegin
	{
		none,
		notDone,
		looking
	}

	public static GuideManager instance;

	public int processType;

	public int processTypeHelper;

	public int processTypeBegin;

	public bool processLock;

	private void Awake()
	{
		instance = this;
	}
}
