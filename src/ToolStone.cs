/*
 * Tracks a stone tool's level as an index into otherImages, with only that index's image shown.
 * Awake resets it on first play or when no stone tool is owned, and otherwise restores
 * SaveData.stoneToolNum. AddStone and CutStone step the level, and GetStoneNum reports it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToolStone : MonoBehaviour
{
	public Image image;

	public Image[] otherImages;

	public Text numText;

	public int num;

	private int extraNum;

	private void Awake()
	{
		if (SaveData.isFirstPlayGame || !SaveData.hasStoneTool)
		{
			this.SetToolStoneEnable();
		}
		else
		{
			this.SetSaveDataEnable(SaveData.stoneToolNum);
		}
	}

	public void SetToolStoneEnable()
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
		SaveData.stoneToolNum = 0;
	}

	public void SetSaveDataEnable(int savenum)
	{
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

	public bool AddStone()
	{
		// extraNum counts every call, including calls made at the top level. True comes back only
		// when this call raised the level and six calls have been counted; the count then
		// restarts.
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
		if (raisesLevel && this.extraNum >= 6)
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

	public void CutStone()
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
			// At level 0 the index stays 0 and image 1 is hidden again, leaving image 0 shown.
			this.otherImages[this.num + 1].enabled = false;
			this.otherImages[this.num].enabled = true;
		}
	}

	public int GetStoneNum()
	{
		return this.num;
	}

	public bool IfStoneHand()
	{
		// True after more than five stage uses, while the stone is still below its top level.
		return SaveData.stageUseTime > 5 && this.num < this.otherImages.Length - 1;
	}
}
