/*
 * Fills a large task card from a TaskParam: three icon sprites, a first-or-next label and reward
 * markers for food, gold and water. ShowItem loads the sprites from Resources paths built from the
 * task's type, thing and weather, then hands them to SetActive. ResetTextValue and SetNum both
 * write the localized name of the task's first value, but into different texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskBigItem : MonoBehaviour
{
    public Image actionImage;
    public Image wpImage;
    public Text numText;
    public Text introText;
    public Image weatherImage;

    public GameObject goldObj;
    public GameObject shiwuObj;
    public GameObject waterObj;
    public GameObject tiliObj;
    public GameObject healthObj;
    public GameObject[] stars;
    public GameObject waitSaveBtn;
    public GameObject lookAdsBtn;
    public Image backImage;
    public Text waitSaveText;
    private int id;
    public bool isHomeIndex;
    public bool isHasTime;

    /// <summary>
    /// The value 1 for taskNumber labels the card as the first task; any other value labels it as the next
    /// one.
    /// </summary>
    public void SetActive(Sprite action, Sprite wp, Sprite weather, TaskParam param, int taskNumber)
    {
        actionImage.sprite = action;
        wpImage.sprite = wp;
        weatherImage.sprite = weather;
        id = param.taskId;

        if (taskNumber == 1)
            numText.text = "FIRST TASK";
        else
            numText.text = "NEXT TASK";

        // Each reward marker is shown only when its amount is above zero. tiliObj, healthObj and
        // stars are not touched here.
        if (param.addShiwu > 0)
        {
            shiwuObj.SetActive(true);
        }
        else
        {
            shiwuObj.SetActive(false);
        }
        if (param.addGoldRadish > 0)
        {
            goldObj.SetActive(true);
        }
        else
        {
            goldObj.SetActive(false);
        }
        if (param.addWater > 0)
        {
            waterObj.SetActive(true);
        }
        else
        {
            waterObj.SetActive(false);
        }
    }

    public void ResetTextValue(TaskParam param)
    {
        // Reads only the first entry of taskValues, so that list must not be empty.
        introText.text = I2.Loc.ScriptLocalization.Get(param.taskValues[0].TaskName);
    }
    public void SetNum(TaskParam param)
    {
        // Overwrites the "FIRST TASK" or "NEXT TASK" label set by SetActive with the task's name.
        numText.text = I2.Loc.ScriptLocalization.Get(param.taskValues[0].TaskName);
    }
    /// <summary>
    /// Shows a task of the list: the icons of its kind, its thing and its weather.
    /// </summary>
    public void ShowItem(TaskParam param)
    {
        // The task id is passed as taskNumber, so the card reads "FIRST TASK" only when taskId is
        // 1. A sprite path with no asset loads as null.
        SetActive(Resources.Load<Sprite>("Task/" + param.taskType), Resources.Load<Sprite>("Textures/wp/" + param.wp), Resources.Load<Sprite>("Weather/" + param.weather), param, param.taskId);
    }
    public void SetHidden()
    {
        gameObject.SetActive(false);
    }
    public void ChangeTaskNow()
    {

    }
}
