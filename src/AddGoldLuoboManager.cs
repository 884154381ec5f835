/*
 * Animates a gold counter panel as a phase machine stepped by Update. SetAddGoldShow starts the
 * rise. The panel and icon then ease into place, the count restarts from the player's current gold
 * and ticks down to zero, and the panel eases away before EndShow parks it. startShow holds the
 * phase, and -1 leaves Update idle.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddGoldLuoboManager : MonoBehaviour
{
    public static AddGoldLuoboManager instance;
    public RectTransform content;
    public Text numText;
    public Image luoboIcon;
    /// <summary>
    /// Captured once in Awake from the icon's starting position; its y is the height the icon eases
    /// to while the panel is shown.
    /// </summary>
    Vector2 startPosition;
    int startShow;
    /// <summary>
    /// Update uses this as a y coordinate: the rise and fall compare content's y against fractions
    /// of it, and the fall eases toward it.
    /// </summary>
    float startShowTime;
    float addNumTotalTime;//addnum时间
    float timeBetween;
    float nowTimeBetween;
    int lastGold;//上次的数值
    int addGold;
    int nowAddGold;

    private void Awake()
    {
        instance = this;
        startPosition = luoboIcon.rectTransform.anchoredPosition;
        startShow = -1;//0:上升,1:上升slow,2:上升idle,3:下降
        startShowTime = 0.9f;
        addNumTotalTime = 3f;
        timeBetween = 0.05f;
    }

    private void Update()
    {
        switch (startShow)
        {
            case 0://上升
                content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, new Vector2(0, 0), 0.15f);
                luoboIcon.rectTransform.anchoredPosition = Vector2.Lerp(luoboIcon.rectTransform.anchoredPosition, new Vector2(0, startPosition.y), 0.1f);
                if (content.anchoredPosition.y > startShowTime*0.7f)
                {
                    startShow = 1;
                }
                break;
            case 1://上升slow
                content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, new Vector2(0, 0), 0.03f);
                luoboIcon.rectTransform.anchoredPosition = Vector2.Lerp(luoboIcon.rectTransform.anchoredPosition, new Vector2(0, startPosition.y), 0.02f);
                if (content.anchoredPosition.y > startShowTime * 0.99f)
                {
                    content.anchoredPosition = new Vector2(0,0);
                    luoboIcon.rectTransform.anchoredPosition = new Vector2(0, startPosition.y);
                    // Restarts the count with the current gold, then goes on to the countdown.
                    SetAddGoldShow(PlayerManager.instance.lasData.GOLD);
                    // This must come after SetAddGoldShow, which sets startShow back to 0; without
                    // it the panel would start rising again.
                    startShow = 2;
                }
                break;
            case 2://上升idle
                // Subtracting timeBetween carries the leftover into the next tick, so ticks
                // average one per 0.05 s, but at most one tick runs per frame.
                if (nowTimeBetween >= timeBetween)
                {
                    nowTimeBetween -= timeBetween;
                    // With gold 1000 at 13 per tick, the count needs 77 ticks, about 3.85 s,
                    // because only 80% was divided over the 60 ticks.
                    lastGold-=nowAddGold;
                    numText.text = (lastGold).ToString();
                    // nowAddGold is at least 1, so a positive lastGold reaches 0.
                    if (lastGold <= 0)
                    {
                        startShow = 3;
                    }
                }
                nowTimeBetween += Time.deltaTime;
                break;
            case 3://下降
                // Content eases toward y = startShowTime and the icon toward y 430, the icon
                // height EndShow also uses.
                content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, new Vector2(0, startShowTime), 0.15f);
                luoboIcon.rectTransform.anchoredPosition = Vector2.Lerp(luoboIcon.rectTransform.anchoredPosition, new Vector2(0, 430), 0.1f);
                if (content.anchoredPosition.y > startShowTime * 0.99f)
                {
                    EndShow();
                }
                break;
        }
    }

    public void SetAddGoldShow(int gold)
    {
        startShow = 0;
        lastGold = gold;
        // Only 80% of the value is spread across ticks; e.g. gold 1000 gives addGold 800.
        addGold = (int)(gold * 0.8f);
        // 3 / 0.05 gives 60 ticks; with addGold 800 each tick subtracts 13, and integer division
        // drops the remainder; a tick subtracts at least 1.
        nowAddGold = Mathf.Max(1, addGold / (int)(addNumTotalTime / timeBetween)); ;
        nowTimeBetween = 0;
        numText.text = gold.ToString();
    }

    private void EndShow()
    {
        // Both elements snap to their resting spots, and -1 keeps Update from moving them until
        // the next SetAddGoldShow.
        startShow = -1;
        content.anchoredPosition = new Vector2(0, 120);
        luoboIcon.rectTransform.anchoredPosition = new Vector2(0, 430);
    }
}
