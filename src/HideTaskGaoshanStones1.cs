/*
 * Runs the placing of one stone piece and one fire. The state lives in the PlayerPrefs key
 * manjuexuanxiaohuoInt and in whether fireTarget has a child. Start, LazyLoadShowThings and
 * CheckThingsShow turn that state into bigFireObject or fireSignObj and refresh the
 * HideTaskStoneThing array with level 0 or 1 from barrObj. Triggers send a hover collider to
 * CheckStone1PutPoint and dropped items to CheckFire1PutPoint, which parents an accepted fire
 * under fireTarget and starts two delayed coroutines. BeShow registers this object and its floor
 * stone with HideTaskManager and has it recheck the placing.
 */
using GameWork;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HideTaskGaoshanStones1 : BaseWupi
{
	private void Start()
	{
		// barrObj is hidden first, so both this loop and LazyLoadShowThings pass 0, and only stone
		// things with minEnd 0 or lower can show.
		this.barrObj.SetActive(false);
		for (int i = 0; i < this.stoneThings.Length; i++)
		{
			this.stoneThings[i].CheckIfShow(0);
		}
		this.fireSignObj.SetActive(false);
		// The coroutine has no wait before its end, so it runs to completion inside this call.
		base.StartCoroutine(this.LazyLoadShowThings());
	}

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		HideTaskManager.instance.gaoshanWujiaoxin = this;
		HideTaskManager.instance.gaoshanWujiaoStone = this.stoneTarget.GetComponent<HideTaskGaoshanFloorStone1>();
		// Once gaoshanPutFire has reached 1, every floor stone child is put back in its place on
		// each show.
		if (HideTaskManager.instance.hideTaskEnd[HideTask.gaoshanPutFire] >= 1)
		{
			foreach (HideTaskGaoshanFloorStone2 stone in base.GetComponentsInChildren<HideTaskGaoshanFloorStone2>())
			{
				stone.PutOnPos();
			}
		}
		HideTaskManager.instance.CheckGaoshanStonePut1();
		HideTaskManager.instance.CheckOnlyPutThing1();
	}

	public void PutFire()
	{
		HideTaskManager.instance.CheckGaoshanFirePut1(base.transform);
	}

	public void PutMuliu()
	{
		// Unlike in HideTaskGaoshanStones2, these tasks end only when gaoshanPutFire is exactly 1.
		if (HideTaskManager.instance.hideTaskEnd[HideTask.gaoshanPutFire] == 1)
		{
			HideTaskManager.instance.SetTaskToEnd(HideTask.putMuliuOnGaoshanWuJiao, 1);
		}
		HideTaskManager.instance.CheckOnlyPutThing1();
	}

	public void PutFruit()
	{
		if (HideTaskManager.instance.hideTaskEnd[HideTask.gaoshanPutFire] == 1)
		{
			HideTaskManager.instance.SetTaskToEnd(HideTask.putFruitOnGaoshanWuJiao, 1);
		}
		HideTaskManager.instance.CheckOnlyPutThing1();
	}

	private IEnumerator LazyLoadShowThings()
	{
		// An active barrObj raises the level passed to CheckIfShow from 0 to 1, which reveals
		// stone things whose minEnd is 1.
		if (!this.barrObj.activeInHierarchy)
		{
			for (int i = 0; i < this.stoneThings.Length; i++)
			{
				this.stoneThings[i].CheckIfShow(0);
			}
		}
		else
		{
			for (int j = 0; j < this.stoneThings.Length; j++)
			{
				this.stoneThings[j].CheckIfShow(1);
			}
		}
		// A stored value of 2 shows the sign even if a fire is already under fireTarget.
		if (PlayerPrefs.GetInt("manjuexuanxiaohuoInt") == 2)
		{
			this.bigFireObject.SetActive(false);
			this.fireSignObj.SetActive(true);
		}
		else
		{
			if (this.CheckObjIn1067())
			{
				this.bigFireObject.SetActive(true);
				this.fireSignObj.SetActive(false);
			}
			else
			{
				this.bigFireObject.SetActive(false);
				this.fireSignObj.SetActive(true);
			}
		}
		yield break;
	}

	public bool CheckStone1PutPoint(Transform target)
	{
		// Needs manjuexuanshiziinbag1 active and manjuexuanshiziinbag2 not active. The failing
		// cases only play a sound and return false; the passing one tags and shows the floor
		// stone, then starts manjuexuanshiziinbag2.
		if (TaskManager.Instance.InTask("manjuexuanshiziinbag1"))
		{
			if (TaskManager.Instance.InTask("manjuexuanshiziinbag2"))
			{
				if (AudioManager.instance != null) {
					AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, this.fireSignObj, 0, false);
				}
				return false;
			}
			this.stoneTarget.GetComponent<HideTaskGaoshanFloorStone1>().tag = "manjuexuanshizi1";
			this.stoneTarget.GetComponent<HideTaskGaoshanFloorStone1>().Show();
			TaskManager.Instance.TaskNodeInbag("manjuexuanshiziinbag2", true, true, null, Rect.zero, null);
			return true;
		}
		else
		{
			if (AudioManager.instance != null) {
				AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, this.fireSignObj, 0, false);
			}
			return false;
		}
	}

	public void CheckFire1PutPoint(Transform fire)
	{
		// Any stored value other than 2 refuses the fire. GlobalValue slot 231 makes the refusal
		// sound play once: the first refusal sets it to 1, and HideTaskGaoshanStones2 reads and
		// sets the same slot.
		if (PlayerPrefs.GetInt("manjuexuanxiaohuoInt") != 2)
		{
			if (this.CheckObjIn1067())
			{
				this.bigFireObject.SetActive(true);
				this.fireSignObj.SetActive(false);
				return;
			}
			if (GlobalValue.Get(231, "HideTaskGaoshanStones1.CheckFire1Point") == 0)
			{
				if (AudioManager.instance != null) {
					AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, this.fireObj, 0, false);
				}
				GlobalValue.Set(231, 1, "HideTaskGaoshanStones1.CheckFire1Point");
			}
			return;
		}
		TaskManager.Instance.TaskNodeInbag("manjuexuanxiaohuoinbag2", true, true, null, Rect.zero, null);
		// After 1 is stored, a later drop takes the refusal path and only shows the big fire,
		// because fireTarget now has a child.
		PlayerPrefs.SetInt("manjuexuanxiaohuoInt", 1);
		PlayerPrefs.Save();
		if (AudioManager.instance != null) {
			AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "STONEPLACE", 0, null);
			AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "ITEM_PICKUP", 0, null);
		}
		// Retagging the fire takes it out of the Wuping test in OnTriggerEnter, and parenting it
		// under fireTarget makes CheckObjIn1067 true.
		this.tag = "FireHas";
		fire.tag = "XXX";
		fire.position = this.fireTarget.position;
		fire.localScale = new Vector3(0.12f, 0.12f, 0.12f);
		fire.localRotation = new Quaternion(0f, 0f, 0f, 0f);
		fire.parent = this.fireTarget;
		fire.GetComponent<BoxCollider2D>().enabled = false;
		base.StartCoroutine(this.LazyLoadShowFireResultBefore());
		base.StartCoroutine(this.LazyLoadShowFireResult());
	}

	private IEnumerator LazyLoadShowFireResultBefore()
	{
		// Adds the fire1067_before prefab at fireTarget 1.5 s after placement, under the
		// RoutineRunner rather than under this object.
		yield return new WaitForSeconds(1.5f);
		GameObject firePrefab = Singleton<ResourceManager>.Instance.GetGameObject("manjuexuan/dyHide/fire1067_before", true, false);
		UnityEngine.Object.Instantiate<GameObject>(firePrefab, this.fireTarget.position, base.transform.rotation, Singleton<RoutineRunner>.Instance.transform);
		yield break;
	}

	private IEnumerator LazyLoadShowFireResult()
	{
		yield return new WaitForSeconds(2.2f);
		Rect cameraRect = CameraMaster.Instance.CheckCameraRectHasPoint(this.fireTarget.position, 0f);
		// Rect.zero means no camera rect holds the fire target, and then no task is added.
		// Otherwise the rect is shrunk by 0.05 on each side: (0, 0, 10, 6) becomes (0.05, 0.05,
		// 9.9, 5.9).
		if (!cameraRect.Equals(Rect.zero))
		{
			Rect stayRect = cameraRect;
			stayRect.x += 0.05f;
			stayRect.y += 0.05f;
			stayRect.width -= 0.1f;
			stayRect.height -= 0.1f;
			TaskManager.Instance.TaskNodeTargetAreaStay("yuancunmanjuFire1067", stayRect, false, true, true, null, Rect.zero, null);
		}
		yield break;
	}

	private void OnTriggerEnter(Collider collider)
	{
		// The hover collider is disabled before the check, so it enters only once.
		if (PlayerPrefs.GetInt("manjuexuanshiziInt") == 1 && collider.tag == "TriggerHoverRect")
		{
			collider.enabled = false;
			this.CheckStone1PutPoint(collider.transform);
		}
		if (this.barrObj.activeInHierarchy && collider.tag == "Wuping")
		{
			Wuping item = collider.GetComponent<Wuping>();
			// The fuel item starts manjuexuanxiaohuoinbag3 when the stored value is 1 and only
			// plays a sound otherwise; every other item is tried as the fire.
			if (PlayerPrefs.GetInt("manjuexuanxiaohuoInt") == 1 && item.id == WupingIndex.INDEX_Wuping_yuancunmanjuranliao)
			{
				TaskManager.Instance.TaskNodeInbag("manjuexuanxiaohuoinbag3", true, true, null, Rect.zero, null);
				return;
			}
			if (PlayerPrefs.GetInt("manjuexuanxiaohuoInt") != 1 && item.id == WupingIndex.INDEX_Wuping_yuancunmanjuranliao)
			{
				if (AudioManager.instance != null) {
					AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, base.gameObject, 0, false);
				}
				return;
			}
			if (item.id != WupingIndex.INDEX_Wuping_yuancunmanjuranliao)
			{
				this.CheckFire1PutPoint(collider.transform);
			}
		}
	}

	public void CheckThingsShow()
	{
		if (this.barrObj.activeInHierarchy)
		{
			for (int i = 0; i < this.stoneThings.Length; i++)
			{
				this.stoneThings[i].CheckIfShow(1);
			}
		}
		else
		{
			for (int j = 0; j < this.stoneThings.Length; j++)
			{
				this.stoneThings[j].CheckIfShow(0);
			}
		}
		if (PlayerPrefs.GetInt("manjuexuanxiaohuoInt") == 2)
		{
			this.bigFireObject.SetActive(false);
			this.fireSignObj.SetActive(true);
			return;
		}
		if (this.CheckObjIn1067())
		{
			this.bigFireObject.SetActive(true);
			this.fireSignObj.SetActive(false);
			return;
		}
		this.bigFireObject.SetActive(false);
		this.fireSignObj.SetActive(true);
	}

	public GameObject barrObj;

	public HideTaskStoneThing[] stoneThings;

	public GameObject fireSignObj;

	public GameObject bigFireObject;

	public Transform stoneTarget;

	public Transform fireTarget;

	/// <summary>
	/// The fire is in when it has been put under the fire target.
	/// </summary>
	private bool CheckObjIn1067()
	{
		return this.fireTarget.childCount > 0;
	}

	public GameObject fireObj;

	public GameObject lockWupi;

	public GameObject onlyPut;

	public Transform posPoint1;

	public Transform posPoint2;

	public Transform posPoint3;

	public Transform posPoint4;

	public Transform posPoint5;

	public Transform posPoint6;

	public Transform posPoint7;

	public Transform posPoint8;

	public Transform stoneObj1;

	public Transform stoneObj2;

	public Transform stoneObj3;

	public Transform stoneObj4;

	public Transform stoneObj5;

	public Transform stoneObj6;

	public Transform stoneObj7;

	public Transform stoneObj8;
}
