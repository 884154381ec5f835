/*
 * Tracks the Zuzi tool's level as an index into otherImages. Awake resets it or restores
 * SaveData.zuziToolNum, and AddZuzi and CutZuzi step it one level at a time.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToolZuzi : MonoBehaviour
{
	public Image image;

	public Image[] otherImages;

	public Text numText;

	public int num;

	private int extraNum;

	private void Awake()
	{
		if (SaveData.isFirstPlayGame || !SaveData.hasZuziTool)
		{
			this.SetToolZuziEnable();
		}
		else
		{
			this.SetSaveDataEnable(SaveData.zuziToolNum);
		}
	}

	public void SetToolZuziEnable()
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
		// The reset saves 2 rather than 0. TrainExitManager treats zuziToolNum == 2 as the state
		// that swaps in the disabled challenge button and plays tutorial 38.
		SaveData.zuziToolNum = 2;
	}

	public void SetSaveDataEnable(int savenum)
	{
		// Unlike the reset, restoring shows the tool image. A savenum outside the array leaves
		// every level image hidden.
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

	public bool AddZuzi()
	{
		// Uses the same counting as the other tools: true once six calls have been counted and
		// this one raised the level. At the top, the level stays and the count keeps growing.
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

	public void CutZuzi()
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

	public int GetZuziNum()
	{
		return this.num;
	}

	public bool IfStoneHand()
	{
		// Same rule as the stone tool: more than five stage uses, and not yet at the top level.
		return SaveData.stageUseTime > 5 && this.num < this.otherImages.Length - 1;
	}
}
