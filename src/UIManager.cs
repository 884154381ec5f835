using UnityEngine;

/// <summary>
/// The play scene's boards and the throw. The tool bar chooses what the player throws; the shoot
/// button sets the direction (nowDir, degrees clockwise from up) while it is held, and its release
/// throws the chosen thing that way, with the aim arrow's length as the power, if the player has
/// one left to throw.
/// </summary>
public class UIManager : MonoBehaviour
{
	public static UIManager instance;

	public float nowDir;

	public bool isEndingScreen;

	public bool clickOtherUIToSetRealWinAfterThrow;

	public bool CanPlayerClickScreen = true;

	public ThrowThing throwThing;

	public ToolStone toolStone;

	public ToolZuzi toolZuzi;

	public ToolGong toolGong;

	/// <summary>
	/// The boards OpenPanel opens, by UIName.
	/// </summary>
	public GameObject[] panels = new GameObject[0];

	private void Awake()
	{
		instance = this;
	}

	public static bool isPointerOverGameObject()
	{
		return MyCanvasNew.instance.mouseOn;
	}

	public void OpenPanel(UIName name)
	{
		panels[(int)name].SetActive(true);
	}

	/// <summary>
	/// The first thing on the NPC layer under the camera, or an empty hit.
	/// </summary>
	public RaycastHit PlayerClickMobile(RaycastHit hit)
	{
		return WorldManager.instance.myCamera.GetComponent<MyColliderHelper>().CameraToMouse(600f, false, new string[] { "NPC" }, hit);
	}

	public void ChooseThrowThing(int thing)
	{
		throwThing = (ThrowThing)thing;
	}

	public void DirOnBtnUp(GameObject obj)
	{
		if (!CutThrowThing())
		{
			Instantiate(PrefabsMana.instance.missText, OnShootStayPressed.instance.transform).GetComponent<MissText>().SetText("没有可以扔的了");
			return;
		}
		float power = OnShootStayPressed.instance.moveArrow.sizeDelta.y;
		Vector3 dir = new Vector3(Mathf.Sin(nowDir * Mathf.Deg2Rad), 0f, Mathf.Cos(nowDir * Mathf.Deg2Rad));
		PeopleActionTail tail = PeopleActionTail.instance;
		switch (throwThing)
		{
		case ThrowThing.ThrowStone:
			tail.ThrowStone();
			tail.throwStone.SetThrow(dir, power);
			break;
		case ThrowThing.ThrowZuzi:
			tail.ThrowZuzi();
			tail.throwZuzi.SetThrow(dir, power);
			break;
		case ThrowThing.ThrowArrow:
			tail.ThrowArrow();
			Launch(tail.throwArrow.transform, dir);
			tail.throwArrow.SetArrowEnable(power, power / 2f);
			// An arrow slows down to the ground, where it lands.
			tail.throwArrow.MustBeBroken();
			break;
		default:
			tail.ThrowBaozhu();
			Launch(tail.throwBaozhu.transform, dir);
			tail.throwBaozhu.SetBaozhuEnable(power, power / 2f);
			break;
		}
	}

	/// <summary>
	/// Takes the chosen thing from its tool; false when the tool has none left. Firecrackers are not
	/// counted by a tool.
	/// </summary>
	private bool CutThrowThing()
	{
		switch (throwThing)
		{
		case ThrowThing.ThrowStone:
			if (toolStone.GetStoneNum() == 0)
			{
				return false;
			}
			toolStone.CutStone();
			return true;
		case ThrowThing.ThrowZuzi:
			if (toolZuzi.GetZuziNum() == 0)
			{
				return false;
			}
			toolZuzi.CutZuzi();
			return true;
		case ThrowThing.ThrowArrow:
			if (toolGong.GetArrowNum() == 0)
			{
				return false;
			}
			toolGong.CutArrow();
			toolGong.CheckArrowShow();
			return true;
		default:
			return true;
		}
	}

	/// <summary>
	/// Puts a thrown thing at the player, its right side turned toward dir.
	/// </summary>
	private static void Launch(Transform thrown, Vector3 dir)
	{
		thrown.position = PeoplePlayer.instance.transform.position;
		thrown.rotation = Quaternion.Euler(0f, Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg - 90f, 0f);
	}
}
