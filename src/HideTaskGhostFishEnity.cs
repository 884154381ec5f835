/*
 * Runs the ghost fish quest object. For type 0 only, Update keeps a clickGhostFish target area
 * over the object, or, while fishSwim is set, turns the AI fish toward the object every 1.5 s and
 * queues a stay footstep. After the AI's BeCatch starts FishGiveGouyu, the coroutine plays a
 * rising run of sounds, moves the camera to the player, grows the object and raises bigGouyu. It
 * then hands over the item through WuPartBeShow_taiyangong_1167.GetBigGouyuItemIn after a zoom.
 * Triggers show the buttons and a larger target area.
 */
using System;
using System.Collections;
using UnityEngine;
using GameWork;

public class HideTaskGhostFishEnity : BaseWupi
{
	/// <summary>
	/// 0 for the entity that runs the quest.
	/// </summary>
	public int type;

	private void Update()
	{
		// Entities of any other type do nothing each frame.
		if (this.type != 0)
		{
			return;
		}
		if (this.fishSwim)
		{
			this.fishSwimTime -= Time.deltaTime;
			if (this.fishSwimTime <= 0f)
			{
				this.fishSwimTime = 1.5f;
				Vector3 stayPos;
				// The AI fish turns to face this object, and the footstep sits 3.15 toward the
				// side the fish now faces and 5.9 up.
				if (this.ghostFishAI.transform.position.x >= base.transform.position.x)
				{
					this.ghostFishAI.SetFaceRight(false);
					stayPos = new Vector3(base.transform.position.x - 3.15f, base.transform.position.y + 5.9f, 0f);
				}
				else
				{
					this.ghostFishAI.SetFaceRight(true);
					stayPos = new Vector3(base.transform.position.x + 3.15f, base.transform.position.y + 5.9f, 0f);
				}
				// A footstep is added only while none named clickGhostFishStay is pending.
				if (TaskManager.Instance.CheckTaskByNodeName("clickGhostFishStay").Length <= 0)
				{
					TaskManager.Instance.AddTaskFootstep("clickGhostFishStay", 0.35f, stayPos, Rect.zero);
				}
			}
		}
		else
		{
			// The area is 9.8 wide, centred on the object's x, and runs from 0.8 to 7.9 above it;
			// at (10, 0) it spans x 5.1 to 14.9. It is refreshed every frame.
			TaskManager.Instance.TaskNodeTargetAreaStay("clickGhostFish", new Rect(base.transform.position.x - 4.9f, base.transform.position.y + 0.8f, 9.8f, 7.1f), false, false, true, null, Rect.zero, null);
		}
	}

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		// Resets the AI fish to face right with range 5, and turns fishSwim off so Update shows
		// the click area.
		this.ghostFishAI.SetFaceRight(true);
		this.ghostFishAI.distance = 5f;
		this.ghostFishAI.moveY = 5f;
		this.fishSwim = false;
		TaskManager.Instance.AddTaskFootstep("clickGhostFish", 0.35f, new Vector3(base.transform.position.x, base.transform.position.y + 7f, 0f), Rect.zero);
	}

	public void LetNormalFishGo()
	{
		float extraDelay = 1.5f;
		// The foreach variable is fresh on each pass, so each callback moves and fades its own
		// fish; the null check covers a fish destroyed before the callback runs.
		foreach (Transform fish in this.normalFish)
		{
			Vector2 startPos = new Vector2(fish.localPosition.x, fish.localPosition.y);
			// LA gets 1.6 and 0.6. The first callback lerps the fish's local position from its
			// start toward (0, -3) by the value passed in, and the second fades the fish.
			LTUtilLangWu.LA(0.1f + extraDelay, 0.6f, delegate(float value)
			{
				if (fish != null)
				{
					fish.localPosition = Vector3.Lerp(startPos, new Vector2(0f, -3f), value);
				}
			}, delegate()
			{
				SceneAssist.Instance.ChangeWupingAlpha(fish.GetComponent<Wuping>(), 0.03f, null);
			});
		}
	}

	private IEnumerator FishGiveGouyu()
	{
		// Only the POWERUP source is kept. Its pitch rises to 1.15, 1.3, 1.45 and 1.6 at 1, 2.35,
		// 2.95 and 3.45 s; the null checks cover a play call that returns no source.
		AudioSource aus = AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "POWERUP", 0, null);
		AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "DARKMYSTERY06", 0, null);
		yield return new WaitForSeconds(1f);
		if (aus != null)
		{
			aus.pitch = 1.15f;
		}
		yield return new WaitForSeconds(1.35f);
		if (aus != null)
		{
			aus.pitch = 1.3f;
		}
		yield return new WaitForSeconds(0.6f);
		if (aus != null)
		{
			aus.pitch = 1.45f;
		}
		yield return new WaitForSeconds(0.5f);
		if (aus != null)
		{
			aus.pitch = 1.6f;
		}
		Vector3 pos = new Vector3(PeoplePlayer.instance.transform.position.x, PeoplePlayer.instance.transform.position.y, 17f);
		// The key is built from the values, for example ZoomCam|7.2&10&1&2&17 for pos (1, 2, 17),
		// with z fixed at 17; CameraZoom applies only pos.
		HideTaskGhostFishAI.CameraZoom(7.2f, 10f, 0.35f, 0.35f, pos, string.Concat(new string[]
		{
			"ZoomCam|7.2&10&",
			pos.x.ToString(),
			"&",
			pos.y.ToString(),
			"&",
			pos.z.ToString()
		}));
		aus = AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "DARKMYSTERY06", 0, null);
		if (aus != null)
		{
			aus.pitch = 1.2f;
		}
		// Twelve QIECUOHIT hits follow, 0.4 s apart with 0.3 s after the last, their pitch rising
		// by 0.05 from 1.15 to 1.7, so the run takes 4.7 s.
		aus = AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "QIECUOHIT", 0, null);
		if (aus != null)
		{
			aus.pitch = 1.15f;
		}
		yield return new WaitForSeconds(0.4f);
		aus = AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "QIECUOHIT", 0, null);
		if (aus != null)
		{
			aus.pitch = 1.2f;
		}
		yield return new WaitForSeconds(0.4f);
		aus = AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "QIECUOHIT", 0, null);
		if (aus != null)
		{
			aus.pitch = 1.25f;
		}
		yield return new WaitForSeconds(0.4f);
		aus = AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "QIECUOHIT", 0, null);
		if (aus != null)
		{
			aus.pitch = 1.3f;
		}
		yield return new WaitForSeconds(0.4f);
		aus = AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "QIECUOHIT", 0, null);
		if (aus != null)
		{
			aus.pitch = 1.35f;
		}
		yield return new WaitForSeconds(0.4f);
		aus = AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "QIECUOHIT", 0, null);
		if (aus != null)
		{
			aus.pitch = 1.4f;
		}
		yield return new WaitForSeconds(0.4f);
		aus = AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "QIECUOHIT", 0, null);
		if (aus != null)
		{
			aus.pitch = 1.45f;
		}
		yield return new WaitForSeconds(0.4f);
		aus = AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "QIECUOHIT", 0, null);
		if (aus != null)
		{
			aus.pitch = 1.5f;
		}
		yield return new WaitForSeconds(0.4f);
		aus = AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "QIECUOHIT", 0, null);
		if (aus != null)
		{
			aus.pitch = 1.55f;
		}
		yield return new WaitForSeconds(0.4f);
		aus = AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "QIECUOHIT", 0, null);
		if (aus != null)
		{
			aus.pitch = 1.6f;
		}
		yield return new WaitForSeconds(0.4f);
		aus = AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "QIECUOHIT", 0, null);
		if (aus != null)
		{
			aus.pitch = 1.65f;
		}
		yield return new WaitForSeconds(0.4f);
		aus = AudioManager.instance.PlayOneShot(WupingIndex.INDEX_Audio_pop, "QIECUOHIT", 0, null);
		if (aus != null)
		{
			aus.pitch = 1.7f;
		}
		yield return new WaitForSeconds(0.3f);
		// The object is scaled to 7 and raised 0.25 before bigGouyu is shown and dropped 5 units.
		base.transform.localScale = new Vector3(7f, 7f, 7f);
		base.transform.localPosition = new Vector3(base.transform.localPosition.x, base.transform.localPosition.y + 0.25f, base.transform.localPosition.z);
		this.bigGouyu.SetActive(true);
		this.bigGouyu.transform.localPosition = new Vector3(this.bigGouyu.transform.localPosition.x, this.bigGouyu.transform.localPosition.y - 5f, this.bigGouyu.transform.localPosition.z);
		{
			// risenPos is taken after the drop, so adding 5 puts bigGouyu back where it was. Each
			// step lerps from the current position, so the motion slows near the end.
			Vector3 risenPos = new Vector3(this.bigGouyu.transform.localPosition.x, this.bigGouyu.transform.localPosition.y + 5f, this.bigGouyu.transform.localPosition.z);
			LTUtilLangWu.LA(0.2f, 0.9f, delegate(float value)
			{
				// The checks on this and bigGouyu keep the tweens from touching a destroyed
				// object.
				if (this != null && this.bigGouyu != null)
				{
					this.bigGouyu.transform.localPosition = Vector3.Lerp(new Vector3(this.bigGouyu.transform.localPosition.x, this.bigGouyu.transform.localPosition.y, this.bigGouyu.transform.localPosition.z), risenPos, value);
				}
			}, delegate()
			{
				if (this != null)
				{
					{
						// After rising, bigGouyu sinks 0.1 and its y scale grows from 1.25 to 4.8;
						// when that ends, the camera zooms on the player and GetBigGouyuItemIn
						// runs on finish.
						Vector3 sunkPos = new Vector3(this.bigGouyu.transform.localPosition.x, this.bigGouyu.transform.localPosition.y - 0.1f, this.bigGouyu.transform.localPosition.z);
						LTUtilLangWu.LA(0f, 0.65f, delegate(float value)
						{
							if (this != null && this.bigGouyu != null)
							{
								this.bigGouyu.transform.localPosition = Vector3.Lerp(new Vector3(this.bigGouyu.transform.localPosition.x, this.bigGouyu.transform.localPosition.y, this.bigGouyu.transform.localPosition.z), sunkPos, value);
							}
						}, null);
					}
					LTUtilLangWu.LA(0.8f, 0.55f, delegate(float value)
					{
						if (this != null && this.bigGouyu != null)
						{
							this.bigGouyu.transform.localScale = Vector3.Lerp(new Vector3(1f, 1.25f, 1f), new Vector3(1f, 4.8f, 1f), value);
						}
					}, delegate()
					{
						if (this != null)
						{
							if (PeoplePlayer.instance != null)
							{
								System.Action onFinished = new System.Action(WuPartBeShow_taiyangong_1167.GetBigGouyuItemIn);
								SnapshotCamera.Instance.DramaZoomByPos(1f, 0.5f, PeoplePlayer.instance.transform.position, 0.3f, 0.3f, true, onFinished);
							}
						}
					});
				}
			});
		}
		// This footstep is added right after the tweens are set up, without waiting for them.
		TaskManager.Instance.AddTaskFootstep("clickGhostFishGetGo", 1.3f, new Vector3(base.transform.position.x, base.transform.position.y, 0f), Rect.zero);
		yield break;
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "PickUpTouchDetect")
		{
			this.buttons.SetActive(true);
		}
		if (collider.tag == "TriggerHoverRect")
		{
			// The 11.75 by 11.85 area starts 5.75 left of and 5.85 below the object, so it reaches
			// 6 past it on the right and top.
			TaskManager.Instance.TaskNodeTargetAreaStay("clickGhostFishGetBig", new Rect(base.transform.position.x - 5.75f, base.transform.position.y - 5.85f, 11.75f, 11.85f), false, false, true, null, Rect.zero, null);
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.tag == "PickUpTouchDetect")
		{
			this.buttons.SetActive(false);
		}
		if (collider.tag == "TriggerHoverRect")
		{
			TaskManager.Instance.inTaskMsg.StopMsg();
		}
	}

	public HideTaskGhostFishAI ghostFishAI;

	public Transform normalFish;

	public GameObject bigGouyu;

	private bool fishSwim;

	private float fishSwimTime;
}
