/*
 * Holds the tip panel. On start it picks one random child of itemParent, stores its Goodtip
 * goodName in GlobalSet.randWuping, then asks MapManager to recount icon positions. OpenTip and
 * CloseTip toggle the panel with menu sounds and track tipOpen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LookWhereManager : MonoBehaviour
{
	private void Awake()
	{
		LookWhereManager.instance = this;
	}

	private void Start()
	{
		if (!this.tipOpen)
		{
			this.tipBox.SetActive(false);
			base.gameObject.SetActive(false);
		}
		List<Wuping> candidates = new List<Wuping>();
		for (int i = 0; i < this.itemParent.childCount; i++)
		{
			candidates.Add(this.itemParent.GetChild(i).GetComponent<Wuping>());
		}
		// itemParent needs at least one child carrying Wuping and Goodtip; the int Range excludes
		// its upper bound.
		Wuping wuping = candidates[UnityEngine.Random.Range(0, candidates.Count)];
		GlobalSet.randWuping = wuping.GetComponent<Goodtip>().goodName;
		MapManager.instance.ReCountMapThingPos();
	}

	private void Update()
	{
	}

	public void OpenTip()
	{
		if (this.tipOpen)
		{
			return;
		}
		base.gameObject.SetActive(true);
		this.tipBox.SetActive(true);
		AudioManager.instance.OpenMenu();
		this.tipOpen = true;
	}

	/// <summary>
	/// Leaves tipOpen set, so OpenTip does nothing until CloseTip runs.
	/// </summary>
	public void CloseTipByNoMap()
	{
		this.tipBox.SetActive(false);
		base.gameObject.active = false;
	}

	public void CloseTip()
	{
		this.tipBox.SetActive(false);
		base.gameObject.active = false;
		AudioManager.instance.OpenMenuClose();
		this.tipOpen = false;
	}

	public GameObject tipBox;

	public static LookWhereManager instance;

	public bool tipOpen;

	public Transform itemParent;

	private float frozenTime;
}
