/*
 * Runs a torch's burn countdown and its on-screen state. BuildNewFire or SetSaveDataEnable(0)
 * lights it at 300 and shows the flame object. While image is enabled, FixedUpdate and any CutTime
 * call count the time down. At 0, SetToolHuobaEnable puts the torch out and clears the fire flags
 * in SaveData. When SaveData.hasFostagand is true, lighting scales the flame 3x and sets bigHuoba.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ToolHuoba : MonoBehaviour
{
	public Image image;

	public Image[] otherImages;

	public Text timeText;

	public int time;

	private int totalTime;

	private int redTime;

	private float timeBetween;

	private void FixedUpdate()
	{
		if (this.image.enabled)
		{
			// A fixed 0.02 is added per physics step rather than Time.fixedDeltaTime, so one unit
			// of time passes roughly every ten steps. Starting from 300, the fire lasts about 3000
			// steps.
			this.timeBetween += 0.02f;
			if (this.timeBetween >= 0.2f)
			{
				this.time--;
				this.SetLeftTime(this.time);
				this.timeBetween = 0f;
				if (this.time == 0)
				{
					this.SetToolHuobaEnable();
				}
			}
		}
	}

	public void CutTime(float leftTime)
	{
		if (this.image.enabled)
		{
			this.totalTime = 450;
			this.redTime = (int)leftTime;
			this.image.fillAmount = (float)this.redTime / this.totalTime;
			this.timeBetween += 0.02f;
			if (this.timeBetween >= 0.2f)
			{
				this.time--;
				this.SetLeftTime(this.time);
				this.timeBetween = 0f;
				if (this.time == 0)
				{
					this.SetToolHuobaEnable();
				}
			}
		}
	}

	public void SetToolHuobaEnable()
	{
		// Only a lit torch gets the label swap, image change and burned-out message. The fill
		// reset and SaveData flags below run on every call.
		if (this.image.enabled)
		{
			this.time = 0;
			this.timeText.text = "强";
			this.otherImages[1].enabled = false;
			this.otherImages[0].enabled = true;
			GameObject missText = UnityEngine.Object.Instantiate<GameObject>(PrefabsMana.instance.missText, this.image.transform);
			missText.GetComponent<MissText>().SetText("火也熄灭了");
			this.image.enabled = false;
		}
		this.redTime = 0;
		this.image.fillAmount = (float)this.redTime / this.totalTime;
		// Saved torch state 1 means unlit, which SetSaveDataEnable(1) restores.
		SaveData.huobaToolNum = 1;
		SaveData.huobaFire = false;
		SaveData.bigHuoba = false;
		CameraMove.instance.huo.SetActive(false);
	}

	public void SetSaveDataEnable(int savenum)
	{
		// Only 0 (lit) and 1 (unlit) are handled; any other value changes nothing. A restored fire
		// starts at 300, with its fill set to SaveData.huodingTime / 450.
		if (savenum == 0)
		{
			this.time = 300;
			this.totalTime = 450;
			this.redTime = (int)SaveData.huodingTime;
			this.timeText.text = 300.ToString();
			this.image.enabled = true;
			this.image.fillAmount = (float)this.redTime / this.totalTime;
			this.otherImages[1].enabled = true;
			this.otherImages[0].enabled = false;
			SaveData.huobaFire = true;
			if (SaveData.hasFostagand)
			{
				SaveData.bigHuoba = true;
				CameraMove.instance.huo.transform.localScale = new Vector3(3f, 3f, 1f);
			}
			else
			{
				SaveData.bigHuoba = false;
				CameraMove.instance.huo.transform.localScale = new Vector3(1f, 1f, 1f);
			}
			CameraMove.instance.huo.SetActive(true);
		}
		if (savenum == 1)
		{
			this.image.enabled = false;
			this.timeText.text = "强";
			this.timeText.GetComponent<RectTransform>().localPosition = new Vector3(0f, -4f, 0f);
			this.otherImages[1].enabled = false;
			this.otherImages[0].enabled = true;
		}
	}

	public void SetColorAlpha(float alpha)
	{
		CameraMove.instance.SetAlphaImages(this.image, alpha);
		if (this.image.enabled)
		{
			for (int i = 0; i < this.otherImages.Length; i++)
			{
				CameraMove.instance.SetAlphaImages(this.otherImages[i], alpha);
			}
			CameraMove.instance.SetAlphaText(this.timeText, alpha);
		}
	}

	private void SetLeftTime(int leftTime)
	{
		this.timeText.text = leftTime.ToString();
	}

	public bool IfHuobaFire()
	{
		return SaveData.huobaFire;
	}

	public bool IfBigHuoba()
	{
		return SaveData.bigHuoba;
	}

	public void ResetHuobaTime()
	{
		// Refills the countdown without touching image.enabled or the flame, so on an unlit torch
		// FixedUpdate still does not count down.
		this.time = 300;
		this.totalTime = 450;
		this.redTime = 0;
		this.image.fillAmount = (float)this.redTime / this.totalTime;
		this.timeText.text = this.time.ToString();
		GameObject missText = UnityEngine.Object.Instantiate<GameObject>(PrefabsMana.instance.missText, this.image.transform);
		missText.GetComponent<MissText>().SetText("火被风扇大了");
	}

	public void BuildNewFire()
	{
		this.image.enabled = true;
		this.time = 300;
		this.totalTime = 450;
		this.redTime = 0;
		this.image.fillAmount = (float)this.redTime / this.totalTime;
		this.timeText.text = this.time.ToString();
		this.timeText.GetComponent<RectTransform>().localPosition = new Vector3(0f, 6.8f, 0f);
		this.otherImages[1].enabled = true;
		this.otherImages[0].enabled = false;
		SaveData.huobaFire = true;
		if (SaveData.hasFostagand)
		{
			SaveData.bigHuoba = true;
			CameraMove.instance.huo.transform.localScale = new Vector3(3f, 3f, 1f);
		}
		else
		{
			SaveData.bigHuoba = false;
			CameraMove.instance.huo.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		CameraMove.instance.huo.SetActive(true);
	}
}
