/*
 * A row that shows the icon, name and info of one tinengs entry, but only when its id is in the
 * player's owned set. Otherwise the row hides itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class IndexTinengItem : MonoBehaviour
{

    public Image tinengIcon;
    public Text tinengName;
    public Text tinengInfo;
    int tid;

    public void ShowTineng(int id)
    {
        // A hidden row returns before tid is set, so it keeps the id from its last shown call.
        if(PlayerManager.instance.lasData.GetHaveTinengs().Contains(id)==false)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        tid = id;
        ShowTinengText();
        tinengIcon.sprite = GameManager_Build._instance.buildSetting.tinengs[id].tinengIcon;
        tinengIcon.SetNativeSize();
    }

    public void ShowTinengText()
    {
        // Reads tid, which is 0 until a successful ShowTineng call sets it.
        tinengInfo.text= GameManager_Build.GetLocalStr(GameManager_Build._instance.buildSetting.tinengs[tid].infoStrIndex);
        tinengName.text = GameManager_Build.GetLocalStr(GameManager_Build._instance.buildSetting.tinengs[tid].titleStrIndex);
    }
}
