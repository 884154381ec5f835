/*
 * Flashes a blood overlay for 3 s after ShowBlood. While it is shown, the second image swaps
 * between two sprites every 0.5 s. Reset then hides the overlay and returns every image to the
 * resting sprite. Calling ShowBlood again while it is shown doesn't restart the 3 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class BloodManager : MonoBehaviour
{
    public static BloodManager instance;
    public GameObject bloodObjs;
    public Image[] bloods;

    bool show;
    int showInt;
    float showIntTime;
    float showTotalTime;

    private void Awake()
    {
        instance = this;
        bloodObjs.SetActive(false);
    }

    private void Update()
    {
        if(show)
            showTotalTime += Time.deltaTime;
        if(showTotalTime >= 3)
        {
            show = false;
            Reset();
        }
        if (show)
        {
            showIntTime += Time.deltaTime;
            if (showIntTime > 0.5f)
            {
                if (showInt == 0)
                {
                    showInt = 1;
                    bloods[1].sprite = GameCfg.UIAllSprites[0];
                }
                else
                {
                    showInt = 0;
                    bloods[1].sprite = GameCfg.UIAllSprites[2];
                }
                // Subtracting keeps the leftover time, so the swaps stay on a 0.5 s beat.
                showIntTime -= 0.5f;
            }
        }
    }

    private void Reset()
    {
        bloodObjs.SetActive(false);
        show = false;
        showInt = 0;
        showIntTime = 0;
        showTotalTime = 0;
        foreach (Image image in bloods)
        {
            image.sprite = GameCfg.UIAllSprites[2];
        }
    }

    public void ShowBlood()
    {
        bloodObjs.SetActive(true);
        show = true;
    }
}
