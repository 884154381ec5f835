/*
 * Shows a value out of a total as text and as a bar whose height and fill follow their ratio,
 * sizing against the rect size captured in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
public class TiliNumShow : MonoBehaviour
{
    public Text showNum;
    public RectTransform rect;
    private float initWidth;
    private float initHeight;
    public Image rectImage;

    private bool warning;
    private bool toDown;

    private void Awake()
    {
        initWidth = rect.sizeDelta.x;
        initHeight = rect.sizeDelta.y;
    }
    /// <summary>
    /// Shows the bar at bili of its whole, as a number out of 100.
    /// </summary>
    public void SetBlockImg(float bili)
    {
        ShowTinengNum(bili * 100, 100);
    }

    public void ShowTinengNum(float myTineng, float total)
    {
        showNum.text = ((int)(myTineng)).ToString() + "/" + ((int)(total)).ToString();
        // The height ratio is capped at 1, so 30 of 100 gives 30% height and 150 of 100 still
        // gives full height.
        float heightRatio = myTineng / total < 1 ? myTineng / total : 1;
        rect.sizeDelta = new Vector2(initWidth, initHeight * heightRatio);
        rectImage.fillAmount = myTineng / total;
    }
}
