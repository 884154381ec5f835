using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the stages entered in all, and runs a stage of animals: whether it is over, its sounds,
/// its boards, what it has found and solved, and the deaths and escapes in it.
/// </summary>
public class GameController : MonoBehaviour
{
	/// <summary>
	/// A stage's clock, counting while start_count is set.
	/// </summary>
	public class Timer
	{
		public bool start_count;
	}

	public static int enterStageAllCount;

	public bool isGameOver;

	public bool leftOrRight;

	public AudioSource[] fireSound;

	public AudioSource speedUp;

	public GameObject shaky_0007;

	public GameObject Shaky_0007;

	public GameObject blackPanel;

	public GameObject yunshang;

	public GameObject editor_0078;

	public GameObject playerControl;

	public Animator yun;

	public CanvasGroup nextStageScreen;

	public SpriteColorSet spriteColorSet;

	public Timer timer = new Timer();

	public Timer timerHint = new Timer();

	public bool[] discover = new bool[64];

	public int pangxieSolved;

	public int frogGoneNum;

	public int dangerTrapNum;

	public bool GameOver()
	{
		return isGameOver;
	}

	public void overMap()
	{
		isGameOver = true;
	}

	/// <summary>
	/// The player walks into a danger trap and is hurt by it.
	/// </summary>
	public void EnterTheDangerTrap()
	{
		dangerTrapNum++;
		HealthManager.instance.CostTineng(3, 10, true);
	}

	/// <summary>
	/// An animal of the stage dies where it stands.
	/// </summary>
	public void deathPublic(GameObject obj, int dieType, Vector3 pos)
	{
		Destroy(obj);
	}

	public void FrogGone()
	{
		frogGoneNum++;
	}
}
