/*
 * Plays one character or interface sound at a time through a single AudioSource found on the same
 * GameObject in Awake. Each Play method swaps in its clip, sets whether it loops, and restarts the
 * source, so any call cuts off whatever was playing before. The walking, caiji, duanzao and sleep
 * clips repeat until replaced, except in PlayCaijiAudioNoLoop. The interface, eat, drink and hurt
 * clips play once. Awake has to run before any Play call, since each of them reads the cached
 * source.
 */
using UnityEngine;

public class PeopleSound : MonoBehaviour
{
    /// <summary>
    /// Cached by Awake from GetComponent; if the GameObject has no AudioSource it stays null and
    /// the sound methods throw.
    /// </summary>
    private AudioSource audioSouce;
    // 采集音效
    public AudioClip caijiClip;
    public AudioClip caijiKnifeClip;
    public AudioClip caijiAxClip;
    public AudioClip caijiWadiClip;
    // 睡眠音效
    public AudioClip sleepClip;
    // 走路音效
    public AudioClip walkWaterClip;
    public AudioClip walkGrassClip;
    public AudioClip eatClip;
    public AudioClip drinkClip;
    public AudioClip hurtClip;
    public AudioClip duanzaoClip;
    public AudioClip openPackageClip;

    public AudioClip openDituClip;

    public AudioClip comeJiemianClip;
    public AudioClip comBtnClickClip;
    public AudioClip comCancelClip;

    public AudioClip taskDoingClip;

    public int voice;

    /// <summary>
    /// Plays the same eat clip as PlayEatAudio, so it also interrupts the current sound.
    /// </summary>
    public void BabyEatSound()
    {
        PlayEatAudio();
    }

    public void SwitchAudio(int voice)
    {
        this.voice = voice;
    }

    public void PlayAudio()
    {
    }

    private void Awake()
    {
        audioSouce = this.GetComponent<AudioSource>();
    }

    /// <summary>
    /// Setting loop false before Play makes the clip stop at its end; a looping clip started
    /// earlier is replaced here.
    /// </summary>
    public void PlayJiemianBoard()
    {
        audioSouce.clip = comeJiemianClip;
        audioSouce.loop = false;
        audioSouce.Play();
    }

    public void PlayBtnClickBoard()
    {
        audioSouce.clip = comBtnClickClip;
        audioSouce.loop = false;
        audioSouce.Play();
    }

    public void PlayCancelBoard()
    {
        audioSouce.clip = comCancelClip;
        audioSouce.loop = false;
        audioSouce.Play();
    }

    public void PlayOpenDitu()
    {
        audioSouce.clip = openDituClip;
        audioSouce.loop = false;
        audioSouce.Play();
    }

    public void PlayTaskDoing()
    {
        audioSouce.clip = taskDoingClip;
        audioSouce.loop = false;
        audioSouce.Play();
    }

    public void PlayOpenPackage()
    {
        audioSouce.clip = openPackageClip;
        audioSouce.loop = false;
        audioSouce.Play();
    }

    public void PlayEatAudio()
    {
        audioSouce.clip = eatClip;
        audioSouce.loop = false;
        audioSouce.Play();
    }

    public void PlayDrinkAudio()
    {
        audioSouce.clip = drinkClip;
        audioSouce.loop = false;
        audioSouce.Play();
    }

    /// <summary>
    /// Loop is on, so this clip keeps repeating until another Play method swaps the clip.
    /// </summary>
    public void PlayWalkWaterAudio()
    {
        audioSouce.clip = walkWaterClip;
        audioSouce.loop = true;
        audioSouce.Play();
    }

    public void PlayWalkGrassAudio()
    {
        audioSouce.clip = walkGrassClip;
        audioSouce.loop = true;
        audioSouce.Play();
    }

    /// <summary>
    /// Same caijiClip as PlayCaijiAudio, played once instead of repeating.
    /// </summary>
    public void PlayCaijiAudioNoLoop()
    {
        audioSouce.clip = caijiClip;
        audioSouce.loop = false;
        audioSouce.Play();
    }

    public void PlayCaijiAudio()
    {
        audioSouce.clip = caijiClip;
        audioSouce.loop = true;
        audioSouce.Play();
    }

    public void PlayCaijiKnifeAudio()
    {
        audioSouce.clip = caijiKnifeClip;
        audioSouce.loop = true;
        audioSouce.Play();
    }

    public void PlayCaijiAxAudio()
    {
        audioSouce.clip = caijiAxClip;
        audioSouce.loop = true;
        audioSouce.Play();
    }

    public void PlayCaijiDuanzaoAudio()
    {
        audioSouce.clip = duanzaoClip;
        audioSouce.loop = true;
        audioSouce.Play();
    }

    public void PlayCaijiWadiAudio()
    {
        audioSouce.clip = caijiWadiClip;
        audioSouce.loop = true;
        audioSouce.Play();
    }

    public void PlaySleepAudio()
    {
        audioSouce.clip = sleepClip;
        audioSouce.loop = true;
        audioSouce.Play();
    }

    public void PlayHurtAudio()
    {
        audioSouce.clip = hurtClip;
        audioSouce.loop = false;
        audioSouce.Play();
    }

    /// <summary>
    /// Only clears the clip reference on the shared source; the next Play method assigns a fresh
    /// clip before playing.
    /// </summary>
    public void EndAudio()
    {
        audioSouce.clip = null;
    }
}
