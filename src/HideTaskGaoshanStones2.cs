/*
 * Handles the second stone group with the same flow as HideTaskGaoshanStones1, keyed by the
 * PlayerPrefs key manjuxuanluoshiInt. It uses an array of stone targets and a name-keyed
 * dictionary of floor stones kept in HideTaskManager. Start also calls PropertyModifier on the
 * luoshishizi item before the first refresh. A dropped fire follows the same rule of 2 then 1, is
 * parented under fireTarget and starts the prefab and camera-area coroutines; the hover collider
 * goes to CheckStone2PutPoint.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameWork;

public class HideTaskGaoshanStones2 : BaseWupi
{
	private void Start()
	{
		// barrObj is hidden first, so the refresh here and in LazyLoadShowThings uses level 0.
		this.barrObj.SetActive(false);
		for (int i = 0; i < this.stoneThings.Length; i++)
		{
			this.stoneThings[i].CheckIfShow(0);
		}
		this.fireSignObj.SetActive(false);
		PropertyModifier.ModifyInt(WupingIndex.INDEX_Wuping_luoshishizi, 1, 1, "", null);
		PropertyModifier.ModifyInt(WupingIndex.INDEX_Wuping_luoshishizi, 2, 1, "", null);
		PropertyModifier.ModifyInt(WupingIndex.INDEX_Wuping_luoshishizi, 4, 1, "luoshMiaoweiShizi", null);
		// Runs to completion within Start, because the coroutine has no wait.
		base.StartCoroutine(this.LazyLoadShowThings());
	}

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		HideTaskManager.instance.gaoshanSanjiaoxin = this;
		// The dictionary is cleared and refilled by child name on every show; when children share
		// a name, only the last one is kept.
		HideTaskManager.instance.sanjiaoStones.Clear();
		foreach (HideTaskGaoshanFloorStone2 stone in base.GetComponentsInChildren<HideTaskGaoshanFloorStone2>())
		{
			HideTaskManager.instance.sanjiaoStones[stone.name] = stone;
			// Stones are put back once gaoshanPutFire has reached 2 or more.
			if (HideTaskManager.instance.hideTaskEnd[HideTask.gaoshanPutFire] >= 2)
			{
				stone.PutOnPos();
			}
		}
		HideTaskManager.instance.CheckGaoshanStonePut2();
		HideTaskManager.instance.CheckOnlyPutThing2();
	}

	public void PutFire()
	{
		HideTaskManager.instance.CheckGaoshanFirePut2(base.transform);
	}

	public void PutZhiZhu()
	{
		// These tasks end at gaoshanPutFire 2 or more, while HideTaskGaoshanStones1 asks for
		// exactly 1.
		if (HideTaskManager.instance.hideTaskEnd[HideTask.gaoshanPutFire] >= 2)
		{
			HideTaskManager.instance.SetTaskToEnd(HideTask.putZhiZhuOnGaoshanWuJiao, 1);
		}
		HideTaskManager.instance.CheckOnlyPutThing2();
	}

	public void PutBigWood()
	{
		if (HideTaskManager.instance.hideTaskEnd[HideTask.gaoshanPutFire] >= 2)
		{
			HideTaskManager.instance.SetTaskToEnd(HideTask.putBigWoodOnGaoshanWuJiao, 1);
		}
		HideTaskManager.instance.CheckOnlyPutThing2();
	}

	private IEnumerator LazyLoadShowThings()
	{
		// An active barrObj passes level 1 to each stone thing; an inactive one passes 0.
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
		// A stored 2 shows the sign even with a fire under fireTarget.
		if (PlayerPrefs.GetInt("manjuxuanluoshiInt") == 2)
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

	public bool CheckStone2PutPoint(Dictionary<string, HideTaskGaoshanFloorStone2> targets)
	{
		// Needs task manjuluoshiinbag1 active. On success it tags and shows the third entry of
		// stoneTarget, so the array needs at least three items.
		if (TaskManager.Instance.InTask("manjuluoshiinbag1"))
		{
			this.stoneTarget[2].GetComponent<HideTaskGaoshanFloorStone2>().tag = "luoshizixuanghou";
			this.stoneTarget[2].GetComponent<HideTaskGaoshanFloorStone2>().Show();
			TaskManager.Instance.TaskNodeInbag("manjuluoshiinbag1", true, true, null, Rect.zero, null);
			return true;
		}
		return false;
	}

	public void CheckFire2PutPoint(Transform fire)
	{
		// Stored values other than 2 refuse the fire. The refusal sound uses GlobalValue slot 231
		// with the HideTaskGaoshanStones1 label, so it plays once across both groups.
		if (PlayerPrefs.GetInt("manjuxuanluoshiInt") != 2)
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
		TaskManager.Instance.TaskNodeInbag("manjuxuanluoshiinbag2", true, true, null, Rect.zero, null);
		// After 1 is stored, later drops reach the refusal path and only show the big fire,
		// because fireTarget now has a child.
		PlayerPrefs.SetInt("manjuxuanluoshiInt", 1);
		PlayerPrefs.Save();
		if (AudioManager.instance != null) {
			AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "STONEPLACE", 0, null);
			AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "ITEM_PICKUP", 0, null);
		}
		// The retag keeps the placed fire out of the Wuping branch of OnTriggerEnter; its collider
		// stays enabled here.
		this.tag = "FireHas";
		fire.tag = "XXX";
		fire.position = this.fireTarget.position;
		fire.localScale = new Vector3(0.12f, 0.12f, 0.12f);
		fire.localRotation = new Quaternion(0f, 0f, 0f, 0f);
		fire.parent = this.fireTarget;
		base.StartCoroutine(this.LazyLoadShowFireResultBefore());
		base.StartCoroutine(this.LazyLoadShowFireResult());
	}

	private IEnumerator LazyLoadShowFireResultBefore()
	{
		// The fire1067_before prefab appears 1.5 s after placement, and the camera task is added
		// at 2.2 s.
		yield return new WaitForSeconds(1.5f);
		GameObject firePrefab = Singleton<ResourceManager>.Instance.GetGameObject("manjuexuan/dyHide/fire1067_before", true, false);
		UnityEngine.Object.Instantiate<GameObject>(firePrefab, this.fireTarget.position, base.transform.rotation, Singleton<RoutineRunner>.Instance.transform);
		yield break;
	}

	private IEnumerator LazyLoadShowFireResult()
	{
		yield return new WaitForSeconds(2.2f);
		Rect cameraRect = CameraMaster.Instance.CheckCameraRectHasPoint(this.fireTarget.position, 0f);
		// No task is added when the point is in no camera rect; otherwise the rect is inset by
		// 0.05 on each side, so a width of 10 becomes 9.9.
		if (!cameraRect.Equals(Rect.zero))
		{
			Rect stayRect = cameraRect;
			stayRect.x += 0.05f;
			stayRect.y += 0.05f;
			stayRect.width -= 0.1f;
			stayRect.height -= 0.1f;
			TaskManager.Instance.TaskNodeTargetAreaStay("manjuyuancunFire1067", stayRect, false, true, true, null, Rect.zero, null);
		}
		yield break;
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (PlayerPrefs.GetInt("manjuxuanluoshiInt") == 1 && collider.tag == "TriggerHoverRect")
		{
			// Disabling the hover collider makes this branch run once per collider.
			collider.enabled = false;
			this.CheckStone2PutPoint(null);
		}
		if (this.barrObj.activeInHierarchy && collider.tag == "Wuping")
		{
			Wuping item = collider.GetComponent<Wuping>();
			// The fuel item starts manjuxuanluoshiinbag3 at stored value 1 and plays a sound at
			// any other value; every other item is tried as the fire.
			if (PlayerPrefs.GetInt("manjuxuanluoshiInt") == 1 && item.id == WupingIndex.INDEX_Wuping_manjuyuancunranliao)
			{
				TaskManager.Instance.TaskNodeInbag("manjuxuanluoshiinbag3", true, true, null, Rect.zero, null);
				return;
			}
			if (PlayerPrefs.GetInt("manjuxuanluoshiInt") != 1 && item.id == WupingIndex.INDEX_Wuping_manjuyuancunranliao)
			{
				if (AudioManager.instance != null) {
					AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, base.gameObject, 0, false);
				}
				return;
			}
			if (item.id != WupingIndex.INDEX_Wuping_manjuyuancunranliao)
			{
				this.CheckFire2PutPoint(collider.transform);
			}
		}
	}

	public void CheckThingsShow()
	{
		// Same refresh as LazyLoadShowThings, for use after barrObj or the fire state changes.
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
		if (PlayerPrefs.GetInt("manjuxuanluoshiInt") == 2)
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

	public Transform[] stoneTarget;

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
}
