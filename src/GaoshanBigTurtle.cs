/*
 * Runs a large turtle that ferries the player between two points. Init fills the localized part
 * names and the food list. ClickToMove either takes food from the player, which starts the Update
 * timer that calls StartTouchi every 1.35 s, or picks the travel side. FixedUpdate shuttles
 * bigTurtle between turtleLeftPoint and turtleRightPoint and calls StartPeopleMove when the player
 * reaches a people point. StartTouchi detaches the player through BigTurtleObj.EndMove, plays a
 * fade, snaps the turtle to its current side and may change child views; BeShow and FirstCome
 * reset the turtle to the right point.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameWork;

public partial class GaoshanBigTurtle : BaseWupi
{
	private void Start()
	{
		// Can stay null; each play site below checks turtleAudio before using it.
		this.turtleAudio = base.GetComponent<AudioSource>();
		this.Init();
	}

	private void Init()
	{
		// The three name arrays must be filled before NameLua runs at the end of Init; each holds
		// seven names for up to seven children.
		this.turtleNamesCn = new string[]
		{
			GlobalValue.GetStr(5698),
			GlobalValue.GetStr(8297),
			GlobalValue.GetStr(8299),
			GlobalValue.GetStr(8300),
			GlobalValue.GetStr(8301),
			GlobalValue.GetStr(8302),
			GlobalValue.GetStr(8298)
		};
		this.turtleNamesEn = new string[]
		{
			GlobalValue.GetStr(22349),
			GlobalValue.GetStr(22353),
			GlobalValue.GetStr(22354),
			GlobalValue.GetStr(22355),
			GlobalValue.GetStr(22356),
			GlobalValue.GetStr(22358),
			GlobalValue.GetStr(22357)
		};
		this.turtleNamesCnFt = new string[]
		{
			GlobalValue.GetStr(8171),
			GlobalValue.GetStr(8172),
			GlobalValue.GetStr(8173),
			GlobalValue.GetStr(8174),
			GlobalValue.GetStr(8175),
			GlobalValue.GetStr(8176),
			GlobalValue.GetStr(8177)
		};
		// The shared TaskInBag.CanEatThings list is replaced here with 14 names, before the Get
		// calls below.
		TaskInBag.CanEatThings = new string[]
		{
			GlobalValue.GetStr(8250),
			GlobalValue.GetStr(3227),
			GlobalValue.GetStr(17104),
			GlobalValue.GetStr(3345),
			GlobalValue.GetStr(3332),
			GlobalValue.GetStr(16819),
			GlobalValue.GetStr(10321),
			GlobalValue.GetStr(10320),
			GlobalValue.GetStr(2821),
			GlobalValue.GetStr(2825),
			GlobalValue.GetStr(2832),
			GlobalValue.GetStr(3341),
			GlobalValue.GetStr(8722),
			GlobalValue.GetStr(8726)
		};
		// Takes indexes 0, 1, 3 to 7 and 9 to 13 from TaskInBag and leaves out 2 and 8, so
		// ClickToMove accepts these 12 items.
		this.canEatThings = new List<Wuping>();
		this.canEatThings.Add(TaskInBag.Get(0));
		this.canEatThings.Add(TaskInBag.Get(1));
		this.canEatThings.Add(TaskInBag.Get(3));
		this.canEatThings.Add(TaskInBag.Get(4));
		this.canEatThings.Add(TaskInBag.Get(5));
		this.canEatThings.Add(TaskInBag.Get(6));
		this.canEatThings.Add(TaskInBag.Get(7));
		this.canEatThings.Add(TaskInBag.Get(9));
		this.canEatThings.Add(TaskInBag.Get(10));
		this.canEatThings.Add(TaskInBag.Get(11));
		this.canEatThings.Add(TaskInBag.Get(12));
		this.canEatThings.Add(TaskInBag.Get(13));
		this.NameLua();
	}

	private void Update()
	{
		// The countdown is not reset when feeding starts, so the first call comes after whatever
		// time is left (none on the very first feeding), then every 1.35 s while turtleEat stays
		// true.
		if (this.turtleEat)
		{
			this.turtleEatTime -= Time.deltaTime;
			if (this.turtleEatTime <= 0f)
			{
				this.turtleEatTime = 1.35f;
				this.StartTouchi();
			}
		}
	}

	private void StartTouchi()
	{
		// Buttons, message and the player's parenting are cleared before the turtle fades, so the
		// player is not carried when the turtle snaps to its point.
		this.bigTurtleObj.buttons.SetActive(false);
		TaskManager.Instance.inTaskMsg.StopMsg();
		this.bigTurtleObj.EndMove();
		if (this.atRight)
		{
			TaskManager.Instance.AddTaskFootstep("rightMoveTaoci", 0.35f, Vector2.zero, Rect.zero);
			// The fade's callback puts the turtle on turtleRightPoint's x and y with
			// BigTurtleObj.originZ as depth and scale one, so it is reset on the side it is on.
			base.StartCoroutine(SceneAssist.Instance.FadySth(this.bigTurtle.gameObject, new Vector3(0f, 0f, 0f), new Vector3(4f, 4f, 4f), new Vector3(0f, -86f, 0f), new Vector3(0f, -86f, 0f), 0.65f, delegate()
			{
				this.bigTurtle.position = new Vector3(this.turtleRightPoint.position.x, this.turtleRightPoint.position.y, this.bigTurtle.GetComponent<BigTurtleObj>().originZ);
				this.bigTurtle.localScale = new Vector3(1f, 1f, 1f);
				this.bigTurtle.localRotation = new Quaternion(0f, 0f, 0f, 0f);
			}, 10.006f));
		}
		else
		{
			// Same as the right side, with a y rotation of 76 instead of -86.
			TaskManager.Instance.AddTaskFootstep("leftMoveTaoci", 0.35f, Vector2.zero, Rect.zero);
			base.StartCoroutine(SceneAssist.Instance.FadySth(this.bigTurtle.gameObject, new Vector3(0f, 0f, 0f), new Vector3(4f, 4f, 4f), new Vector3(0f, 76f, 0f), new Vector3(0f, 76f, 0f), 0.65f, delegate()
			{
				this.bigTurtle.position = new Vector3(this.turtleLeftPoint.position.x, this.turtleLeftPoint.position.y, this.bigTurtle.GetComponent<BigTurtleObj>().originZ);
				this.bigTurtle.localScale = new Vector3(1f, 1f, 1f);
				this.bigTurtle.localRotation = new Quaternion(0f, 0f, 0f, 0f);
			}, 10.006f));
		}
		// Child views change only when the two people points share a height, the case FixedUpdate
		// treats as horizontal travel.
		if (this.peopleLeftPoint.position.y == this.peopleRightPoint.position.y)
		{
			// Child 7 of turtleGaoshan is read on the right side and child 6 on the left.
			int child = 0;
			if (this.atRight)
			{
				child = 7;
			}
			else
			{
				child = 6;
			}
			int childView = ListGetPersent.Get(this.canEatThings.Count, this.turtleGaoshan.GetChild(child), TaskManager.Instance.taskNode.configDic);
			// Integer Random.Range leaves out its upper bound: 7 or 8 if the last call was on the
			// right, else 9 or 10. When no level move is under way each value is raised by four,
			// so 8 becomes 12.
			int randomView = -1;
			if (this.atRightLast)
			{
				randomView = UnityEngine.Random.Range(7, 9);
			}
			else
			{
				randomView = UnityEngine.Random.Range(9, 11);
			}
			if (!SceneMoverMaster.Instance.NowMovingLevel())
			{
				if (randomView == 7)
				{
					randomView = 11;
				}
				if (randomView == 8)
				{
					randomView = 12;
				}
				if (randomView == 9)
				{
					randomView = 13;
				}
				if (randomView == 10)
				{
					randomView = 14;
				}
			}
			// Slot 0 gets the view from ListGetPersent and slot 1 the random one.
			SceneAssist.Instance.ChangeLoveChildView(this.bigTurtle, childView, 0, null);
			SceneAssist.Instance.ChangeLoveChildView(this.bigTurtle, randomView, 1, null);
			// Remembered so the next call draws its random view from this call's side.
			this.atRightLast = this.atRight;
		}
	}

	/// <summary>
	/// Moves 0.8 times TaskMove each physics tick along whichever axis the turtle points differ on.
	/// </summary>
	private void FixedUpdate()
	{
		// If both points are equal, or differ on both axes, neither branch runs and the turtle
		// stays still. Example: with TaskMove 0.1 the turtle moves 0.08 per tick, and atRight
		// flips once x reaches or passes the far point, which sends it back.
		if (this.turtleLeftPoint.position.y == this.turtleRightPoint.position.y && this.turtleLeftPoint.position.x != this.turtleRightPoint.position.x)
		{
			if (!this.atRight)
			{
				this.bigTurtle.position = new Vector3(this.bigTurtle.position.x + SourceValue.TaskMove * 0.8f, this.bigTurtle.position.y, this.bigTurtle.position.z);
				if (this.bigTurtle.position.x >= this.turtleRightPoint.position.x)
				{
					this.atRight = true;
				}
			}
			else
			{
				this.bigTurtle.position = new Vector3(this.bigTurtle.position.x - SourceValue.TaskMove * 0.8f, this.bigTurtle.position.y, this.bigTurtle.position.z);
				if (this.bigTurtle.position.x <= this.turtleLeftPoint.position.x)
				{
					this.atRight = false;
				}
			}
		}
		else if (this.turtleLeftPoint.position.x == this.turtleRightPoint.position.x && this.turtleLeftPoint.position.y != this.turtleRightPoint.position.y)
		{
			if (!this.atRight)
			{
				this.bigTurtle.position = new Vector3(this.bigTurtle.position.x, this.bigTurtle.position.y + SourceValue.TaskMove * 0.8f, this.bigTurtle.position.z);
				if (this.bigTurtle.position.y >= this.turtleRightPoint.position.y)
				{
					this.atRight = true;
				}
			}
			else
			{
				this.bigTurtle.position = new Vector3(this.bigTurtle.position.x, this.bigTurtle.position.y - SourceValue.TaskMove * 0.8f, this.bigTurtle.position.z);
				if (this.bigTurtle.position.y <= this.turtleLeftPoint.position.y)
				{
					this.atRight = false;
				}
			}
		}
		// The player's arrival is checked against the people points, not the turtle points;
		// StartPeopleMove runs on every tick while the player stays at or beyond the end the
		// turtle is heading for.
		if (this.peopleLeftPoint.position.x == this.peopleRightPoint.position.x && this.peopleLeftPoint.position.y != this.peopleRightPoint.position.y)
		{
			if (!this.atRight)
			{
				if (PeoplePlayer.instance.transform.position.y >= this.peopleRightPoint.position.y)
				{
					this.StartPeopleMove();
				}
			}
			else if (PeoplePlayer.instance.transform.position.y <= this.peopleLeftPoint.position.y)
			{
				this.StartPeopleMove();
			}
		}
		else if (this.peopleLeftPoint.position.y == this.peopleRightPoint.position.y && this.peopleLeftPoint.position.x != this.peopleRightPoint.position.x)
		{
			if (!this.atRight)
			{
				if (PeoplePlayer.instance.transform.position.x >= this.peopleRightPoint.position.x)
				{
					this.StartPeopleMove();
				}
			}
			else if (PeoplePlayer.instance.transform.position.x <= this.peopleLeftPoint.position.x)
			{
				this.StartPeopleMove();
			}
		}
		// While PlayerAnimController reports IsOnEntity(1), the buttons and message are cleared on
		// every tick.
		if (PlayerAnimController.Instance.IsOnEntity(1))
		{
			this.bigTurtleObj.buttons.SetActive(false);
			TaskManager.Instance.inTaskMsg.StopMsg();
		}
	}

	public void ProduceTurtleCome(bool toRight)
	{
		// Places the turtle on the chosen point but keeps its current z, unlike StartTouchi's
		// callback, which uses originZ.
		if (!toRight)
		{
			this.bigTurtle.position = new Vector3(this.turtleLeftPoint.position.x, this.turtleLeftPoint.position.y, this.bigTurtle.position.z);
			this.bigTurtle.localScale = new Vector3(1f, 1f, 1f);
			this.bigTurtle.localRotation = new Quaternion(0f, 0f, 0f, 0f);
		}
		else
		{
			this.bigTurtle.position = new Vector3(this.turtleRightPoint.position.x, this.turtleRightPoint.position.y, this.bigTurtle.position.z);
			this.bigTurtle.localScale = new Vector3(1f, 1f, 1f);
			this.bigTurtle.localRotation = new Quaternion(0f, 0f, 0f, 0f);
		}
		// Clearing the food flag and turtleEat stops the Update timer, so StartTouchi no longer
		// repeats.
		TaskInBag.ChangeClickValue("marshdragonGiveFoodSuccess", false);
		this.turtleEat = false;
	}

	public void FirstCome()
	{
		// Gives the same result as ProduceTurtleCome(true).
		TaskInBag.ChangeClickValue("marshdragonGiveFoodSuccess", false);
		this.turtleEat = false;
		this.bigTurtle.position = new Vector3(this.turtleRightPoint.position.x, this.turtleRightPoint.position.y, this.bigTurtle.position.z);
		this.bigTurtle.localScale = new Vector3(1f, 1f, 1f);
		this.bigTurtle.localRotation = new Quaternion(0f, 0f, 0f, 0f);
	}

	public void ClickToMove()
	{
		// A move already set here blocks clicks until StartPeopleMove clears isMove.
		if (this.isMove)
		{
			return;
		}
		// While food is needed, a click tries to give one of canEatThings; nothing else happens if
		// the give fails.
		if (this.needFish)
		{
			if (this.turtleAudio != null) {
				AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, this.turtleAudio, 0, false);
			}
			if (TaskInBag.PlayerGive(this.bigTurtle.gameObject, true, this.canEatThings))
			{
				if (this.turtleAudio != null) {
					AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, this.turtleAudio, 0, false);
				}
				this.needFish = false;
				this.turtleEat = true;
				// On success the footstep offset depends on the language number: 250 for 2, 200
				// for 7, and 240 for 1, 3, 4, 8, 11 and 16. For 15 and any other number no
				// footstep is added and PersonalityScore is left as it is.
				if ((int)LangManager.instance.GetCurrentLang() == 1)
				{
					TaskManager.Instance.AddTaskFootstep("canMove1090Turtle", 1.3f, new Vector2(0f, 240f), Rect.zero);
					hideTask.BigRuinAndMarshes.PersonalityScore = 2;
					return;
				}
				if ((int)LangManager.instance.GetCurrentLang() == 2)
				{
					TaskManager.Instance.AddTaskFootstep("canMove1090Turtle", 1.3f, new Vector2(0f, 250f), Rect.zero);
					hideTask.BigRuinAndMarshes.PersonalityScore = 2;
					return;
				}
				if ((int)LangManager.instance.GetCurrentLang() == 3)
				{
					TaskManager.Instance.AddTaskFootstep("canMove1090Turtle", 1.3f, new Vector2(0f, 240f), Rect.zero);
					hideTask.BigRuinAndMarshes.PersonalityScore = 2;
					return;
				}
				if ((int)LangManager.instance.GetCurrentLang() == 4)
				{
					TaskManager.Instance.AddTaskFootstep("canMove1090Turtle", 1.3f, new Vector2(0f, 240f), Rect.zero);
					hideTask.BigRuinAndMarshes.PersonalityScore = 2;
					return;
				}
				if ((int)LangManager.instance.GetCurrentLang() == 7)
				{
					TaskManager.Instance.AddTaskFootstep("canMove1090Turtle", 1.3f, new Vector2(0f, 200f), Rect.zero);
					hideTask.BigRuinAndMarshes.PersonalityScore = 2;
					return;
				}
				if ((int)LangManager.instance.GetCurrentLang() == 8)
				{
					TaskManager.Instance.AddTaskFootstep("canMove1090Turtle", 1.3f, new Vector2(0f, 240f), Rect.zero);
					hideTask.BigRuinAndMarshes.PersonalityScore = 2;
					return;
				}
				if ((int)LangManager.instance.GetCurrentLang() == 11)
				{
					TaskManager.Instance.AddTaskFootstep("canMove1090Turtle", 1.3f, new Vector2(0f, 240f), Rect.zero);
					hideTask.BigRuinAndMarshes.PersonalityScore = 2;
				}
				else if ((int)LangManager.instance.GetCurrentLang() != 15)
				{
					if ((int)LangManager.instance.GetCurrentLang() == 16)
					{
						TaskManager.Instance.AddTaskFootstep("canMove1090Turtle", 1.3f, new Vector2(0f, 240f), Rect.zero);
						hideTask.BigRuinAndMarshes.PersonalityScore = 2;
					}
				}
				return;
			}
		}
		else
		{
			// With no food needed, a click sets isMove and picks the side: only an exact match
			// with the left point's x counts as left, and any other x counts as right.
			if (this.turtleAudio != null) {
				AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, this.turtleAudio, 0, false);
			}
			this.isMove = true;
			if (this.bigTurtle.position.x == this.turtleLeftPoint.position.x)
			{
				this.atRight = false;
			}
			else
			{
				this.atRight = true;
			}
		}
	}

	private void StartPeopleMove()
	{
		// Clearing isMove lets ClickToMove run again.
		this.isMove = false;
		// The point at the arrival end takes the player's current y and the other point's z, so
		// the next check measures from where the player is now.
		if (this.atRight)
		{
			this.peopleLeftPoint.position = new Vector3(this.peopleLeftPoint.position.x, this.peopleLeftPoint.position.y, this.peopleRightPoint.position.z);
			this.peopleLeftPoint.position = new Vector3(this.peopleLeftPoint.position.x, PeoplePlayer.instance.transform.position.y, this.peopleRightPoint.position.z);
		}
		else
		{
			this.peopleRightPoint.position = new Vector3(this.peopleRightPoint.position.x, this.peopleRightPoint.position.y, this.peopleLeftPoint.position.z);
			this.peopleRightPoint.position = new Vector3(this.peopleRightPoint.position.x, PeoplePlayer.instance.transform.position.y, this.peopleLeftPoint.position.z);
		}
		// The howl plays only when the turtle has an AudioSource, even though it is played by
		// name.
		if (this.turtleAudio != null) {
			AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "SEA_DRAGON-HOWL", 0, null);
		}
	}

	private void EndPeopleMove()
	{
		this.isMove = true;
		this.peopleLeftPoint.position = new Vector3(this.peopleLeftPoint.position.x, this.peopleLeftPoint.position.y, this.peopleRightPoint.position.z);
	}

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		// When the task value asks for food, needFish is set so that clicks take the feeding path.
		// Otherwise feeding is skipped, the head's SpineCollisionStay is enabled and the footstep
		// depends on GameData.testModel.
		if (TaskManager.Instance.CheckValue("isNeedFishCatchClickToGiveFood"))
		{
			AudioManager.instance.ChangeRoutineRunnerMusic(WupingIndex.INDEX_Audio_hellosea, Vector3.zero, 1f, -1);
			this.needFish = true;
			TaskManager.Instance.AddTaskFootstep("addCanMove1090Turtle", 0.35f, this.buttons.gameObject, Rect.zero);
		}
		else
		{
			AudioManager.instance.ChangeRoutineRunnerMusic(WupingIndex.INDEX_Audio_hellosea, Vector3.zero, 2f, -1);
			if (GameData.testModel)
			{
				TaskManager.Instance.AddTaskFootstep("addCanMoveSkipFish", 0.35f, this.buttons.gameObject, Rect.zero);
			}
			else
			{
				TaskManager.Instance.AddTaskFootstep("addCanMoveSkipFishPL", 0.35f, this.buttons.gameObject, Rect.zero);
			}
			this.turtleHead.GetComponentInChildren<SpineCollisionStay>().enabled = true;
			hideTask.BigRuinAndMarshes.PersonalityScore1 = 1;
		}
		// Both paths end with the turtle reset on the right point and the food state cleared.
		this.FirstCome();
	}

	public Transform turtleLeftPoint;

	public Transform turtleRightPoint;

	public Transform peopleLeftPoint;

	public Transform peopleRightPoint;

	public Transform bigTurtle;

	/// <summary>
	/// True once the turtle has reached the right end, and while it returns from there; it also
	/// picks the side in StartTouchi and StartPeopleMove.
	/// </summary>
	private bool atRight;

	/// <summary>
	/// Set by a move click and cleared by StartPeopleMove; while it is set, ClickToMove ignores
	/// clicks.
	/// </summary>
	private bool isMove;

	private bool needFish;

	private AudioSource turtleAudio;

	private bool turtleEat;

	/// <summary>
	/// Seconds left before the next StartTouchi while turtleEat is set.
	/// </summary>
	private float turtleEatTime;

	private List<Wuping> canEatThings;

	private string[] turtleNamesCn;

	private string[] turtleNamesCnFt;

	private string[] turtleNamesEn;

	/// <summary>
	/// Names the big turtle's parts from the list of the game's language.
	/// </summary>
	private void NameLua()
	{
		// Any language other than English and ChineseFt uses the Chinese list.
		string[] names = this.turtleNamesCn;
		if (LangManager.instance.GetCurrentLang() == Language.English)
		{
			names = this.turtleNamesEn;
		}
		else if (LangManager.instance.GetCurrentLang() == Language.ChineseFt)
		{
			names = this.turtleNamesCnFt;
		}
		// Stops at the shorter of the name list and the child count, so any extra children keep
		// their names.
		for (int i = 0; i < names.Length && i < this.bigTurtle.childCount; i++)
		{
			this.bigTurtle.GetChild(i).name = names[i];
		}
	}

	public bool dialogPlayed;

	public void PlayDialog()
	{
		// Ends the fishBaoshi hidden task with value 1 and reports the turtle's first arrival to
		// HideTaskManager.
		this.dialogPlayed = true;
		HideTaskManager.instance.SetTaskToEnd(HideTask.fishBaoshi, 1);
		HideTaskManager.instance.SetBigTurtleFirstCome();
	}

	public GaoshanBigTurtle firstTurtle;

	public BigTurtleObj bigTurtleObj;

	public Transform turtleGaoshan;

	public Transform turtleHead;

	/// <summary>
	/// Side at the previous StartTouchi, which picks the random view range.
	/// </summary>
	private bool atRightLast;
}
