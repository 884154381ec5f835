/*
 * Fills a small task card and, after naming the task, briefly hides it and reopens it 0.15 s later
 * with a pointer tip. The tip points to a button or object that depends on the current scene. The
 * card's wp image stays hidden after SetHidden, and only its sprite is handed to the tip.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskSmallItem : MonoBehaviour
{
    public RectTransform backRect;
    public Image actionImage;
    public Image wpImage;
    public Text numText;
    public Image weatherImage;
    public Image backImage;

    public void SetActive(Sprite action, Sprite wp, Sprite weather, TaskParam param, bool ifBigWidth)
    {
        actionImage.sprite = action;
        wpImage.sprite = wp;
        weatherImage.sprite = weather;

        if (ifBigWidth)
        {
            // The wide form is 250 by 160 and the narrow one 200 by 160.
            backRect.sizeDelta = new Vector2(250, 160);
        }
        else
        {
            backRect.sizeDelta = new Vector2(200, 160);
        }
    }

    public void SetNum(TaskParam param)
    {
        numText.text = I2.Loc.ScriptLocalization.Get(param.taskValues[0].TaskName);
        SetHidden();
        // Invoke still works on the now inactive object, so ShowPointTip reactivates the card
        // after the delay.
        Invoke("ShowPointTip", 0.15f);
    }
    public void SetHidden()
    {
        gameObject.SetActive(false);
        wpImage.gameObject.SetActive(false);
    }
    public void ShowPointTip()
    {
        gameObject.SetActive(true);
        GameObject target = null;
        switch (ScenceManager.sceneName)
        {
            case SceneName.Front:
                target = DigPanel._dig.leQuBtn.gameObject;
                break;
            case SceneName.Sea:
                target = SeaFrontManager._seaFront.fageBtn.gameObject;
                break;
            case SceneName.Farm:
                target = FarmFrontManager._farmFront.fightBtn.gameObject;
                break;
            case SceneName.Forest:
                target = ForestManager.instance.boss;
                break;
            case SceneName.StartDes:
                // On the start screen the save file decides the target: the back button once
                // firstDigGaoValue is above zero, otherwise the time battle object.
                GameSaveData data = Util.LoadFile<GameSaveData>("game.sav");
                if (data.taskParam.firstDigGaoValue > 0)
                {
                    target = StartError.instance.backBtn.gameObject;
                }
                else
                {
                    target = DigPanel._dig.timeBattle;
                }
                break;
            default:
                break;
        }

        // For a scene not listed, target stays null when passed on.
        PointTipManager._pointTip.SetPointTip(target, wpImage.sprite, 0, 1, 2);
    }
}
