/*
 * Runs a timed round in which axes spawn and fly at the first kushu still standing, then judges
 * the round by whether every kushu is down. A trigger calls StartTheGame, and Update counts the
 * time and spawns axes. When time runs out, CheckIfPassTheLevel either advances the task process
 * or waits and restarts the round with a longer limit. BeShow sets the sign sprite and doingNum
 * from the saved status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Ghost.Utils;

public class HideTaskOdinLevel3 : BaseWupi
{
	private void Update()
	{
		if (!this.startGame)
		{
			return;
		}
		this.timeBetween += Time.deltaTime;
		if (this.timeBetween >= this.gameTime)
		{
			this.startGame = false;
			this.CheckIfPassTheLevel();
		}
		else if (UnityEngine.Random.Range(0, 50) == 0)
		{
			GameObject futou = UnityEngine.Object.Instantiate<GameObject>(this.futouObj);
			this.futous.Add(futou.GetComponent<HideTaskOdinLevel3FutouEnity>());
			futou.transform.SetParent(base.transform, false);
			futou.transform.localEulerAngles = new Vector3(0f, 0f, UnityEngine.Random.Range(0, 360));
			// Each new axe aims at the top of the first kushu not yet down; if all are down it
			// gets no target, keeps speed zero and never moves.
			foreach (HideTaskOdinLevel3Kushu kushu in this.kushus)
			{
				if (!kushu.beDown)
				{
					futou.GetComponent<HideTaskOdinLevel3FutouEnity>().SetSpeedTarget(kushu.kushuTopObj.transform.position);
					break;
				}
			}
		}
	}
	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		this.taskType = BaseWupi.WupiTaskType.SelectTask;
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		if (isFirstBuild)
		{
			this.InitUndoState();
			return;
		}
		// Status 0 and 1 give doingNum 0 and 1 with the same sprite; any other value is treated as
		// done.
		if (status == 0)
		{
			this.InitUndoState();
		}
		else if (status == 1)
		{
			this.InitDoingState();
		}
		else
		{
			this.InitDoneState();
		}
	}
	private void InitUndoState()
	{
		this.doingNum = 0;
		this.signRender.sprite = SpineAsssetMgr.Instance.tempPrefabs["doing-level3"].GetComponent<SpriteRenderer>().sprite;
	}
	private void InitDoingState()
	{
		this.doingNum = 1;
		this.signRender.sprite = SpineAsssetMgr.Instance.tempPrefabs["doing-level3"].GetComponent<SpriteRenderer>().sprite;
	}
	private void InitDoneState()
	{
		this.doingNum = 2;
		this.signRender.sprite = SpineAsssetMgr.Instance.tempPrefabs["done"].GetComponent<SpriteRenderer>().sprite;
	}
	public void StartTheGame()
	{
		if (this.startGame)
		{
			return;
		}
		this.startGame = true;
		this.gameTime = 15f;
		this.timeBetween = 0f;
		this.futous = new List<HideTaskOdinLevel3FutouEnity>();
	}
	public void CheckIfPassTheLevel()
	{
		// The round is judged only while the task process's current level scene is this level.
		if (TaskProcess.Instance.currentLevelSence != "HideTaskOdinLevel3")
		{
			return;
		}
		// The pass check reads taskObjs, while resets and axe targeting use the separate kushus
		// array.
		foreach (GameObject taskObj in this.taskObjs)
		{
			if (!taskObj.GetComponent<HideTaskOdinLevel3Kushu>().beDown)
			{
				base.StartCoroutine(this.FailPassGame());
				return;
			}
		}
		TaskProcess.Instance.MixGameProcess();
		base.StartCoroutine(TaskProcess.Instance.LoadNextGame());
	}
	private IEnumerator FailPassGame()
	{
		// After a 1.35 s real-time pause the kushu are stood up again and the round restarts with
		// 17.1 s instead of 15.
		yield return new WaitForSecondsRealtime(1.35f);
		foreach (HideTaskOdinLevel3Kushu kushu in this.kushus)
		{
			kushu.Reset();
		}
		this.startGame = true;
		this.gameTime = 17.1f;
		this.timeBetween = 0f;
		yield break;
	}
	public SpriteRenderer signRender;
	public int doingNum;
	public GameObject[] taskObjs;
	public HideTaskOdinLevel3Kushu[] kushus;
	public GameObject futouObj;
	private bool startGame;
	private float gameTime;
	private float timeBetween;
	private List<HideTaskOdinLevel3FutouEnity> futous;
}
