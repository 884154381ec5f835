/*
 * Tracks a fishing tool's level as an index into otherImages, showing only the image at that
 * index. Awake either resets the tool (on first play or when no tool is owned) or restores the
 * saved level. AddFishing and CutFishing move the index one step up or down. BrokenFishingTool
 * steps down and, at level 0, hides the whole tool. GetFishingNum and IfStoneHand read the level
 * for callers.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToolFish : MonoBehaviour
{
	public Image image;

	public Image[] otherImages;

	public Text numText;

	public int num;

	private int extraNum;

	private void Awake()
	{
		if (SaveData.isFirstPlayGame || !SaveData.hasFishTool)
		{
			this.SetToolFishEnable();
		}
		else
		{
			this.SetSaveDataEnable(SaveData.fishToolNum);
		}
	}

	public void SetToolFishEnable()
	{
		this.num = 0;
		this.image.enabled = false;
		for (int i = 0; i < this.otherImages.Length; i++)
		{
			if (i == this.num)
			{
				this.otherImages[i].enabled = true;
				this.otherImages[i].fillAmount = 1f;
			}
			else
			{
				this.otherImages[i].enabled = false;
			}
		}
		this.numText.enabled = false;
		SaveData.fishToolNum = 0;
	}

	public void SetSaveDataEnable(int savenum)
	{
		// A savenum outside the array enables no level image.
		this.num = savenum;
		this.image.enabled = true;
		for (int i = 0; i < this.otherImages.Length; i++)
		{
			if (i == this.num)
			{
				this.otherImages[i].enabled = true;
				this.otherImages[i].fillAmount = 1f;
			}
			else
			{
				this.otherImages[i].enabled = false;
			}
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
			CameraMove.instance.SetAlphaText(this.numText, alpha);
		}
	}

	public bool AddFishing()
	{
		// At the top index the level stays put but extraNum still counts. True comes back only
		// when this call raised the level and at least three calls have been counted. For example,
		// starting from 0, the third call lifts num to 3 and returns true.
		bool raisesLevel = this.num < this.otherImages.Length - 1;
		if (raisesLevel)
		{
			this.num++;
			this.otherImages[this.num - 1].enabled = false;
			this.otherImages[this.num].enabled = true;
		}
		else
		{
			this.num = this.otherImages.Length - 1;
			this.otherImages[this.num - 1].enabled = false;
			this.otherImages[this.num].enabled = true;
		}
		this.extraNum++;
		bool result;
		if (raisesLevel && this.extraNum >= 3)
		{
			this.extraNum = 0;
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	public void CutFishing()
	{
		if (this.num > 0)
		{
			this.num--;
			this.otherImages[this.num + 1].enabled = false;
			this.otherImages[this.num].enabled = true;
		}
		else
		{
			this.num = 0;
			this.otherImages[this.num + 1].enabled = false;
			this.otherImages[this.num].enabled = true;
		}
	}

	public int GetFishingNum()
	{
		return this.num;
	}

	public bool IfStoneHand()
	{
		// True after more than four uses in the stage, while the tool is still below its top
		// level.
		return SaveData.stageUseTime > 4 && this.num < this.otherImages.Length - 1;
	}

	public void BrokenFishingTool()
	{
		if (this.num > 0)
		{
			this.num--;
			this.otherImages[this.num + 1].enabled = false;
			this.otherImages[this.num].enabled = true;
			CameraMove.instance.PlaySoundEffect(6, 0);
		}
		else
		{
			this.num = 0;
			this.SetToolFishEnable();
			CameraMove.instance.PlaySoundEffect(6, 0);
		}
	}
}
