/*
 * Shows one timed tip at a time. ShowText plays a sound, stores the message and duration, resets
 * the background size and starts LazyShowText, and Update calls HideText when the time runs out.
 * While a tip is shown, further ShowText calls are dropped rather than queued.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class ChoseTipManager : MonoBehaviour
{
    public static ChoseTipManager instance;

    public RectTransform backRect;

    public Image backImage;

    public Text text;

    private float time;

    private bool isShow;

    private AudioSource audioSource;

    private void Awake()
    {
        ChoseTipManager.instance = this;
        this.audioSource = base.GetComponent<AudioSource>();
    }

    // Update
    private void Update()
    {
        if (this.time > 0f)
        {
            this.time -= Time.deltaTime;
            if (this.time <= 0f)
            {
                this.HideText();
            }
        }
    }

    // ShowText
    public void ShowText(string msg, float nextTime)
    {
        // A second message during a visible tip is lost, e.g. ShowText("b", 2) while "a" is
        // showing does nothing.
        if (this.isShow)
        {
            return;
        }
        this.audioSource.Play();
        this.time = nextTime;
        this.text.text = msg;
        this.isShow = true;
        // The text starts hidden and the background is set to 210×64 before the LazyShowText
        // coroutine starts.
        this.text.gameObject.SetActive(false);
        this.backRect.sizeDelta = new Vector2(210f, 64f);
        base.StartCoroutine(this.LazyShowText());
    }

    // HideText
    public void HideText()
    {
        // Clearing isShow here lets the next ShowText through; because the method is public, it
        // can also cut a tip short.
        this.text.gameObject.SetActive(false);
        this.backImage.gameObject.SetActive(false);
        this.isShow = false;
    }

    // PlayGoldSound
    public void PlayGoldSound()
    {
        this.audioSource.Play();
    }
}
