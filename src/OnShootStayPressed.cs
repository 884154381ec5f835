/*
 * A touch-and-drag aiming control: on press it records the press point relative to the screen
 * center, shows the arrow, and from then on each drag event and each fixed step turns the
 * pointer's offset from that point into an angle stored in UIManager.instance.nowDir. The same
 * offset sets the arrow's length. Releasing hides the arrow and ends with
 * UIManager.instance.DirOnBtnUp(null). A press while the game has ended or the ending screen is up
 * is turned straight into a release. The object is pinned to its local origin on enable and every
 * fixed step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class OnShootStayPressed : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, IDragHandler
{
    /// <summary>
    /// Set in Awake, so it holds the most recently awoken instance.
    /// </summary>
    public static OnShootStayPressed instance;
    public bool isDown;
    private Vector2 lastPressPointer = Vector2.zero;//按下上个动作按钮时屏幕坐标
    /// <summary>
    /// The aim vector is the current pointer's offset from this point, so it is zero at the moment
    /// of the press.
    /// </summary>
    private Vector2 centerPressPointer = Vector2.zero;//按下时屏幕相对于屏幕的中心点
    /// <summary>
    /// PeopleActionTail.ForeachDraw stops moving its trajectory points while this is true.
    /// </summary>
    public bool frozenShoot;//如果在拖拽过程中截屏了
    private float downTime;
    public RectTransform moveArrow;
    private RectTransform rect;

    private bool prePressDown;
    private PointerEventData lastEventData;

    private void Awake()
    {
        instance = this;
        rect = GetComponent<RectTransform>();
    }
    IEnumerator CloseThrow()
    {
        while (isDown)
        {
            yield return null;
        }
        UIManager.instance.DirOnBtnUp(null);
    }
    private void OnEnable()
    {
        transform.localPosition = Vector3.zero;
    }
    void FixedUpdate()
    {
        // Re-applies the last pointer data while held, so the direction keeps being written even
        // when no drag events arrive.
        if (isDown)
            ReadyToShootNow(lastEventData);
        transform.localPosition = Vector3.zero;
    }
    //3 4象限
    float Angle360(Vector3 to)
    {
        // Vector3.Angle gives 0 to 180 from straight up; mirroring negative x makes it run
        // clockwise over a full turn, e.g. (1,0) gives 90, (0,-1) gives 180 and (-1,0) gives 270.
        float angle = Vector3.Angle(new Vector3(0, 1, 0), to);
        if (to.x < 0)
            angle = 360 - angle;
        return angle;
    }
    public void OnDrag(PointerEventData eventData)
    {
        // A drag with no recorded press measures against the previous centerPressPointer and
        // leaves isDown false.
        if (!isDown)
        {
            ReadyToShootNow(eventData);
            prePressDown = true;
        }
        ReadyToShootNow(eventData);
        if (GameControl.instance.gameIsEnd || UIManager.instance.isEndingScreen)
        {
            OnPointerUp(eventData);
        }
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        if (GameControl.instance.gameIsEnd || UIManager.instance.isEndingScreen)
        {
            this.OnPointerUp(eventData);
            return;
        }
        isDown = true;
        moveArrow.gameObject.SetActive(true);
        downTime = Time.time;
        lastPressPointer = eventData.position;
        // Uses the same center-origin conversion as ReadyToShootNow, so the first offset computed
        // there is exactly zero.
        var eventDataPosition = new Vector2(eventData.position.x - Screen.width * .5f, eventData.position.y - Screen.height * .5f); ;
        centerPressPointer = eventDataPosition;
        ReadyToShootNow(eventData);
        UIManager.instance.clickOtherUIToSetRealWinAfterThrow = false;


        GameControl.instance.cc.gameObject.SetActive(false);

    }
    private void ReadyToShootNow(PointerEventData eventData)
    {

        lastEventData = eventData;
        Vector2 eventDataPosition = new Vector2(eventData.position.x - Screen.width * .5f, eventData.position.y - Screen.height * .5f); ;


        var position = new Vector2(eventDataPosition.x - centerPressPointer.x, eventDataPosition.y - centerPressPointer.y);
        // Pixels divided by 100 and clamped: a 50 px drag gives 0.5 and an arrow 150 tall, and 100
        // px or more gives the full 200.
        var disRatio = Mathf.Clamp(Vector2.Distance(position, Vector2.zero) / 100, 0, 1);
        moveArrow.sizeDelta = new Vector2(70, 100 + 100 * disRatio);
        UIManager.instance.nowDir = Angle360(new Vector3(position.x, position.y, 0));
    }
    public void OnPointerUp(PointerEventData eventData)
    {

        {
            isDown = false;
            moveArrow.gameObject.SetActive(false);
            // isDown is already false, so the coroutine's loop is skipped and DirOnBtnUp runs
            // before StartCoroutine returns.
            StartCoroutine(CloseThrow());
        }

    }
    public void OnPointerExit(PointerEventData eventData)
    {

    }
}
