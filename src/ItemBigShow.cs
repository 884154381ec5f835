using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows one shop item big, with its name, its text and whether the player has bought it.
/// </summary>
public class ItemBigShow : MonoBehaviour
{
	public Image itemIcon;
	public Text itemName;
	public Text itemInfo;
	public GameObject hasBuyObj;

	private ShopThing showThing;

	public void BringUpItemBuy(ShopThing shopThing)
	{
		showThing = shopThing;
		gameObject.SetActive(true);
		TinengParam tineng = GameManager_Build._instance.buildSetting.tinengs[shopThing.id];
		itemIcon.sprite = tineng.tinengIcon;
		itemName.text = GameManager_Build.GetLocalStr(tineng.titleStrIndex);
		itemInfo.text = GameManager_Build.GetLocalStr(tineng.infoStrIndex);
		hasBuyObj.SetActive(PlayerManager.instance.lasData.BUY_itemIds.Contains(shopThing.id));
	}

	/// <summary>
	/// A shown item that has been bought since is drawn as bought.
	/// </summary>
	public void SetHasBuyState(IndexShopItem item)
	{
		if (gameObject.activeSelf && item.shopThing == showThing)
		{
			hasBuyObj.SetActive(PlayerManager.instance.lasData.BUY_itemIds.Contains(item.shopThing.id));
		}
	}

	public void CloseItemBig()
	{
		gameObject.SetActive(false);
	}
}
