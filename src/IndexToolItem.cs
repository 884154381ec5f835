/*
 * Shows one BuildThing's icon, name and info when its canCollect is true, and hides the row
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class IndexToolItem : MonoBehaviour
{

    public Image toolIcon;
    public Text toolName;
    public Text toolInfo;
    BuildThing mybt;

    public void ShowTool(BuildThing bt)
    {
        // Kept even when the row is hidden, so ShowToolText always reads the last tool passed.
        mybt = bt;
        
        if (bt.canCollect == false)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
            ShowToolText();
            toolIcon.sprite = bt.icon;
            toolIcon.SetNativeSize();
            // The icon is set to native size first, then scaled up by 2.75 on every axis.
            toolIcon.transform.localScale = new Vector3(2.75f,2.75f,2.75f);
        }
    }

    public void ShowToolText()
    {
        toolInfo.text= GameManager_Build.GetLocalStr(mybt.infoStrIndex);
        toolName.text = GameManager_Build.GetLocalStr(mybt.titleStrIndex);
    }
}
