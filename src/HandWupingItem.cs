using UnityEngine;
using UnityEngine.UI;

public class HandWupingItem : MonoBehaviour
{
	private void Awake()
	{
	}

	/// <summary>
	/// Awake runs once when the object first becomes active, even if this component is disabled, so
	/// it always runs before this is called from another object's Start.
	/// </summary>
	public void SetItemValue(Wuping wp, int num)
	{
		itemWp = wp;
		initNum = num;
		itemName.text = wp.ToString();
		itemNum.text = num + wp.neededItems;
		itemHeader.sprite = wp.icon;
		dayeIcon.sprite = wp.icon;
	}

	/// <summary>
	/// In a chest, a click takes the thing into the bag if it fits.
	/// </summary>
	public void SelectThis()
	{
		if (isBaoxiang)
		{
			if (HandWupingManager.instance.CheckPagIsEnough(initNum))
			{
				HandWupingManager.instance.AddHandThing(itemWp, initNum);
				gameObject.SetActive(false);
				BaoxiangManager.instance.GetOneWuping();
			}
			return;
		}
		beSelect = true;
		HandWupingManager.instance.lastSelectItem = this;
		HandWupingManager.instance.ShowActionBtn(itemWp);
	}

	public void ClearSelect()
	{
		beSelect = false;
	}

	/// <summary>
	/// Private and not marked SerializeField, so Unity never fills this from the Inspector.
	/// </summary>
	private Image itemBackImage;

	public Text itemName;

	public Text itemNum;

	public Image itemHeader;

	public Wuping itemWp;

	public int initNum;

	public bool beSelect;

	public bool storeThing;

	public GameObject addShiwuObj;

	public GameObject addWaterObj;

	public GameObject addHealthObj;

	public Text addShiwuNum;

	public Text addWaterNum;

	public Text addHealthNum;

	public bool isBaoxiang;

	/// <summary>
	/// The big picture of the thing, shown when it is chosen.
	/// </summary>
	public Image dayeIcon;

	/// <summary>
	/// The size of the thing's picture.
	/// </summary>
	public Vector2 chiziHW = new Vector2(100f, 100f);

	/// <summary>
	/// A click on the entry chooses its thing.
	/// </summary>
	public void AddEvent()
	{
		GetComponent<Button>().onClick.AddListener(SelectThis);
	}

	/// <summary>
	/// Shows num of wp, in a chest when isBaoxiang.
	/// </summary>
	public void Init(bool isBaoxiang, Wuping wp, int num)
	{
		this.isBaoxiang = isBaoxiang;
		SetItemValue(wp, num);
	}

	public void Init(bool isBaoxiang, int id, int num)
	{
		Init(isBaoxiang, (Wuping)id, num);
	}
}
