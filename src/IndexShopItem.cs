using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One shop entry. Its buy state is computed in Awake and again after each purchase, not when the
/// panel reopens.
/// </summary>
public class IndexShopItem : MonoBehaviour
{
    public ShopThing shopThing;
    public ShopItemType itemType;
    public LangTextCls[] langTexts;
    /// <summary>
    /// Only 0 and 1 are ever assigned here.
    /// </summary>
    int buyStatus;//0可购买 1已购买-曾经购过 2金额不足 3已购买-当前拥有，无法购买

    public GameObject buyBtnObj;
    public GameObject hasBuyBtnObj;

    public int needGoldNum;
    public Text goldNumText;

    void Awake()
    {
        buyStatus = 0;
        ResetLangContext();
        InitBuyStatus();
    }


    public void ResetLangContext()
    {
        for(int i =0; i<langTexts.Length; i++)
        {
            langTexts[i].text.text = GameManager_Build.GetLocalStr((int)langTexts[i].langKey);
        }
    }

    void InitBuyStatus()
    {
        buyStatus = 0;
        // Types other than other and event_hat never count as bought, so they stay buyable even
        // after purchase.
        if (shopThing.thingType == ShopThingType.other)
        {

            Debug.Log("==iiid~~" + shopThing.id);
            if ( PlayerManager.instance.lasData.BUY_itemIds.Contains(shopThing.id) == true)
            {
                Debug.Log("==iiid111~~" + shopThing.id);
                buyStatus = 1;
            }
        }
        else if (shopThing.thingType == ShopThingType.event_hat)
        {
            if (PlayerManager.instance.lasData.BUY_hats.Contains(shopThing.id) == true)
            {
                buyStatus = 1;
            }
        }
        buyBtnObj.SetActive(false);
        hasBuyBtnObj.SetActive(false);
        if (buyStatus == 0)
        {
            // Affordability is checked against gold at Awake and after each purchase; other gold
            // changes do not re-enable or disable the button.
            if (PlayerManager.instance.lasData.GOLD >= needGoldNum)
            {
                //可以购买
                buyBtnObj.SetActive(true);
                goldNumText.color = new Color(198f / 255, 113f / 255, 206f / 255);
                GetComponent<Image>().color = new Color(1, 1, 1);
            }
            else
            {
                //不可购买，黑一点
                buyBtnObj.SetActive(false);
                goldNumText.color = new Color(141f / 255, 141f / 255, 141f / 255);
                // Divides by 256 where the text colours divide by 255, giving about 0.703 per
                // channel for the greyed background.
                GetComponent<Image>().color = new Color(180f / 256, 180f / 256, 180f / 256);
            }
        }
        else
        {
             goldNumText.color = new Color(141f / 255, 141f / 255, 141f / 255);
             GetComponent<Image>().color = new Color(180f / 256, 180f / 256, 180f / 256);
            hasBuyBtnObj.SetActive(true);
        }
    }

    //购买商品
    public void BuyTheShopThing()
    {
        // An already bought item only reopens its detail view and costs nothing.
        if(buyStatus == 1)
        {
            GameManager_Build._instance.indexMgr.itemBigShow.BringUpItemBuy(shopThing);
            return;
        }

        Debug.Log("购买商品，Id" + shopThing.id);
        //扣除金币
        PlayerManager.instance.lasData.GOLD -= needGoldNum;
        PlayerManager.instance.SaveGold();

        if (shopThing.thingType == ShopThingType.other)
        {
            PlayerManager.instance.lasData.BUY_itemIds.Add(shopThing.id);
            PlayerManager.instance.SaveBuyItemIds();
        }
        else if (shopThing.thingType == ShopThingType.event_hat)
        {
            PlayerManager.instance.lasData.BUY_hats.Add(shopThing.id);
            PlayerManager.instance.SaveBuyHats();
        }

        // Assumes IndexShop sits exactly three levels above this item; changing the hierarchy
        // breaks the lookup. Every item's buy state is computed again from the gold and ids left.
        foreach (IndexShopItem item in transform.parent.parent.parent.GetComponent<IndexShop>().shopItems)
        {
            item.InitBuyStatus();
        }
        transform.parent.parent.parent.GetComponent<IndexShop>().CloseIndex();
        transform.parent.parent.parent.GetComponent<IndexShop>().OpenIndex();
        GameManager_Build._instance.indexMgr.itemBigShow.BringUpItemBuy(shopThing);
    }

}
