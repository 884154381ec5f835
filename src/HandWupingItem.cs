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
	}

	public void SelectThis()
	{
	}

	public void ClearSelect()
	{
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
}
