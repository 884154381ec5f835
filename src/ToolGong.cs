/*
 * Tracks a tool's level as an index into otherImages, plus a separate arrow image. The level rises
 * only while the arrow image is enabled. AddArrow first re-enables the arrow and on later calls
 * raises the level. CutArrow clears the arrow and drops a level. CheckArrowShow deactivates the
 * arrow's object when it is shown at level 0. Awake resets the level or restores it from
 * SaveData.gongToolNum.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToolGong : MonoBehaviour
{
	public Image arrowObj;

	public Image image;

	public Image[] otherImages;

	public Text numText;

	public int num;

	private int extraNum;

	private void Awake()
	{
		if (SaveData.isFirstPlayGame || !SaveData.hasGongTool)
		{
			this.SetToolGongEnable();
		}
		else
		{
			this.SetSaveDataEnable(SaveData.gongToolNum);
		}
	}

	public void SetToolGongEnable()
	{
		this.arrowObj.gameObject.SetActive(false);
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
		SaveData.gongToolNum = 0;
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
			int i = 0;
			// The loop condition stops it at once while the arrow image is enabled, so level
			// images fade only when no arrow is shown. The arrow itself is faded afterwards.
			while (i < this.otherImages.Length && !this.arrowObj.enabled)
			{
				CameraMove.instance.SetAlphaImages(this.otherImages[i], alpha);
				i++;
			}
			CameraMove.instance.SetAlphaText(this.numText, alpha);
			CameraMove.instance.SetAlphaImages(this.arrowObj, alpha);
		}
	}

	public bool AddArrow()
	{
		// The first call after the arrow is cleared only brings the arrow back at full opacity and
		// reports true without raising the level.
		bool result;
		if (!this.arrowObj.enabled)
		{
			this.arrowObj.enabled = true;
			CameraMove.instance.SetAlphaImages(this.arrowObj, 1f);
			result = true;
		}
		else
		{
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
			// Needs six counted calls, and this call must also have raised the level. The call
			// that restores the arrow is not counted.
			if (raisesLevel && this.extraNum >= 6)
			{
				this.extraNum = 0;
				result = true;
			}
			else
			{
				result = false;
			}
		}
		return result;
	}

	public void CutArrow()
	{
		this.arrowObj.enabled = false;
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

	public int GetArrowNum()
	{
		return this.num;
	}

	public bool IfStoneHand()
	{
		// Unlike the other tools, there is no level check here; only a stage use count above three
		// matters.
		return SaveData.stageUseTime > 3;
	}

	public void CheckArrowShow()
	{
		// Deactivates the whole GameObject, whereas AddArrow only toggles the Image's enabled
		// flag.
		if (this.arrowObj.enabled && this.num == 0)
		{
			this.arrowObj.gameObject.SetActive(false);
			CameraMove.instance.PlaySoundEffect(6, 0);
		}
	}
}
