/*
 * Shows a number with an icon at a position, floats it upward for 0.8 s and then hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class TinengChangeItem : MonoBehaviour
{
    public Image icon;
    public Text numText;
    public RectTransform rect;
    private float time = 0f;

    void Update()
    {
        if (time > 0)
        {
            time -= Time.deltaTime;
            // At 40 units a second over 0.8 s, the text rises about 32 units.
            rect.anchoredPosition = rect.anchoredPosition + Vector2.up * Time.deltaTime * 40;
        }
        else
        {
            // time starts at 0, so an item left active without SetEnable hides itself on its first
            // frame.
            SetDisable();
        }
    }

    private void SetDisable()
    {
        gameObject.SetActive(false);
    }

    public void SetEnable(Sprite render, float num, Vector3 pos)
    {
        icon.sprite = render;
        numText.text = ((int)num).ToString();
        gameObject.SetActive(true);
        rect.anchoredPosition = pos;
        time = 0.8f;
    }
}
