/*
 * Shows or hides a map panel and plots an icon on it for each object tagged "building". Opening
 * moves the panel and its two overlay objects to the top of their sibling order and parks the
 * panel at stayPoint. Closing sends them to the back and moves the panel to dituOut. Access
 * follows dituStatus: 0 opens freely, 1 opens through OpenManager, and 2 needs a rewarded video
 * first. A one-second countdown in Update moves status 1 to 2, while a separate minute counter,
 * freeMapTime, reopens the panel while it is positive and closes it once it runs out.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DituManager : MonoBehaviour
{
    public static DituManager instance;

    public GameObject dituMengban;
    public GameObject dituBiankuang;
    public RectTransform ditu;
    public RectTransform dituOut;
    public RectTransform stayPoint;

    /// <summary>
    /// Size of the plotting rectangle in anchored units, set to 150 by 90 in Awake; icon offsets
    /// are fractions of these.
    /// </summary>
    private float w;
    private float h;

    /// <summary>
    /// Edges of that rectangle around ditu's anchoredPosition, computed once in Init; later moves
    /// of ditu leave them unchanged.
    /// </summary>
    private float left;
    private float right;
    private float top;
    private float bottom;

    private Dictionary<string, RectTransform> dituIcons;
    public Transform iconParent;

    /// <summary>
    /// 0 is the field's default; 1 is set in the video callbacks and 2 by the countdown in Update.
    /// </summary>
    private int dituStatus;

    public Image dituBtnIcon;
    public Text dituBtnNum;

    private float tempTime;
    private float tempBetween;

    /// <summary>
    /// Whole minutes of free access; ShowFreeMapLeftTime splits it, so 135 gives 2 hours 15
    /// minutes.
    /// </summary>
    public int freeMapTime;
    private float freeMapCountTime;

    private void Awake()
    {
        instance = this;

        w = 150;
        h = 90;

        // 60*60*24 = 86400 one-second ticks. Starting tempBetween at 1 makes the first Update in
        // status 1 tick at once, since any positive deltaTime pushes it past 1.
        tempTime = 60 * 60 * 24;
        tempBetween = 1;

        // Init needs ditu and iconParent assigned in the Inspector; running it here fills
        // dituIcons before any OpenDitu call can reach ShowBuildThings.
        Init();
    }

    public void FirstRechargeLockDitu()
    {
    }

    void Init()
    {
        // With ditu at anchored (10, 0): left -65, right 85, bottom -45, top 45.
        top = ditu.anchoredPosition.y + h / 2;
        bottom = ditu.anchoredPosition.y - h / 2;
        left = ditu.anchoredPosition.x - w / 2;
        right = ditu.anchoredPosition.x + w / 2;


        dituIcons = new Dictionary<string, RectTransform>();
        foreach (Transform child in iconParent)
        {
            child.GetComponent<Image>().enabled = false;

            // Keys are child names, which must be unique, because Dictionary.Add throws
            // ArgumentException on a repeat.
            dituIcons.Add(child.name, child.GetComponent<RectTransform>());
        }
    }

    // 开启限时地图计时
    void StartCountFreeMap()
    {
        freeMapCountTime = 0;
    }

    // 显示限时地图剩余时间
    public void ShowFreeMapLeftTime()
    {
        int minutes = freeMapTime % 60;
        int hours = freeMapTime / 60;

        PopManager.instance.ShowSimplePop("位置信息暂时可用", string.Format("限时地图已解锁重要信息\n剩余时长：{0} 时 {1} 分", hours, minutes));
    }

    void Update()
    {
        // Only status 1 counts down; reaching 0 switches to 2, so the next OpenDitu asks for a
        // video.
        if (dituStatus == 1)
        {
            tempBetween += Time.deltaTime;

            if (tempBetween > 1)
            {
                tempTime -= 1;
                // Reset to 0 rather than reduced by 1, so the leftover part of the frame is
                // dropped and each tick takes slightly over a second.
                tempBetween = 0;

                if (tempTime <= 0)
                {
                    dituStatus = 2;
                }

            }
        }

        // Time.deltaTime is scaled, so both counters stop while Time.timeScale is 0, as it is
        // while the pause panel is open.
        if (GameTimeManager.instance.gameStatus == "game")
        {
            freeMapCountTime += Time.deltaTime;

            // Every 60 scaled seconds one minute is taken. While minutes remain the panel is
            // reopened, which also refreshes the icons; once none remain, CloseDitu runs at each
            // such step.
            if (freeMapCountTime >= 60)
            {
                freeMapCountTime = 0;

                if (freeMapTime > 0)
                {
                    freeMapTime -= 1;

                    if (freeMapTime > 0)
                    {
                        OpenDitu();
                    }
                    else
                    {
                        CloseDitu();
                    }
                }
                else
                {
                    CloseDitu();
                }
            }
        }
    }

    public void OpenDitu()
    {
        if (dituStatus == 0)
        {
            TrueOpenDitu();
        }
        else if (dituStatus == 1)
        {
            OpenManager.instance.StartOpenUI(() =>
            {
                TrueOpenDitu();

                AudioManager.instance.PlayMusicSound("sound_点击按钮.mp3");
            });
        }
        else if (dituStatus == 2)
        {
            PolyAdsManager.instance.ShowVideo(() =>
            {
                // The video callback restarts the countdown at 310 ticks before the panel opens.
                tempTime = 310;
                tempBetween = 1;

                OpenManager.instance.StartOpenUI(() =>
                {
                    TrueOpenDitu();
                    AudioManager.instance.PlayMusicSound("sound_点击按钮.mp3");
                });
            });
        }
    }

    public void ForEverBuyDitu()
    {
        PolyAdsManager.instance.ShowVideo(() =>
        {
            dituStatus = 1;

            OpenManager.instance.StartOpenUI(() =>
            {
                TrueOpenDitu();
                // GameObject.Find returns only active objects, so "dituForever" must be active
                // when this runs, or GetComponent on the null result throws
                // NullReferenceException.
                dituBtnIcon.sprite = GameObject.Find("dituForever").GetComponent<Image>().sprite;
                dituBtnNum.transform.gameObject.SetActive(false);


                AudioManager.instance.PlayMusicSound("sound_点击按钮.mp3");
            });
        });
    }

    public void TempBuyDitu()
    {
        PolyAdsManager.instance.ShowVideo(() =>
        {
            dituStatus = 1;
            // Restarts the countdown at 310 ticks; when Update brings it to 0, the status moves to
            // 2.
            tempTime = 310;

            OpenManager.instance.StartOpenUI(() =>
            {
                TrueOpenDitu();

                AudioManager.instance.PlayMusicSound("sound_点击按钮.mp3");
            });
        });
    }

    void TrueOpenDitu()
    {
        // In a UI canvas, later siblings draw over earlier ones, so moving these to the end puts
        // the overlay on top; CloseDitu reverses this with SetAsFirstSibling.
        dituMengban.transform.SetAsLastSibling();
        dituBiankuang.transform.SetAsLastSibling();

        ditu.position = stayPoint.position;

        ShowBuildThings();
    }

    public void CloseDitu()
    {
        dituMengban.transform.SetAsFirstSibling();
        dituBiankuang.transform.SetAsFirstSibling();

        ditu.position = dituOut.position;
    }

    void ShowBuildThings()
    {
        // Hiding every icon first keeps icons of buildings that are gone from staying visible.
        foreach (Transform child in iconParent)
        {
            child.GetComponent<Image>().enabled = false;
        }

        foreach (var item in GameObject.FindGameObjectsWithTag("building"))
        {
            if (dituIcons.ContainsKey(item.name))
            {
                var iconRect = dituIcons[item.name];

                Vector3 pos = item.GetComponent<BuildIcon>().ditu.position;

                // Positions are compared in the x-z plane. x is the distance from more to the
                // point as a share of the more-less span, and y is the same share from topY over
                // the topY-downY span. The distances are unsigned, so a point outside the span
                // still gives a positive share, and a zero span gives Infinity or NaN.
                float rightLeftLength = Vector2.Distance(V3ToV2(item.GetComponent<BuildIcon>().more.position), V3ToV2(item.GetComponent<BuildIcon>().less.position));
                float rightLeftBetween = Vector2.Distance(V3ToV2(item.GetComponent<BuildIcon>().more.position), V3ToV2(pos));

                float topBottomLength = Vector2.Distance(V3ToV2(item.GetComponent<BuildIcon>().topY.position), V3ToV2(item.GetComponent<BuildIcon>().downY.position));
                float topBottomBetween = Vector2.Distance(V3ToV2(item.GetComponent<BuildIcon>().topY.position), V3ToV2(pos));

                // For a span of 20, a point 5 from more and left -75: 5/20*150-75 = -37.5.
                float x = (rightLeftBetween / rightLeftLength) * w + left;
                float y = (topBottomBetween / topBottomLength) * h + bottom;

                iconRect.anchoredPosition = new Vector2(x, y);

                iconRect.GetComponent<Image>().enabled = true;
            }
        }
    }

    private Vector2 V3ToV2(Vector3 pos)
    {
        // Drops the height and keeps x and z, which gives a top-down layout.
        return new Vector2(pos.x, pos.z);
    }
}
