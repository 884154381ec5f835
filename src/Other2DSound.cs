/*
 * Plays one of three start clips through the AudioSource on the same object, each call swapping in
 * its clip and starting playback, which cuts off any clip already playing.
 */
using UnityEngine;

public class Other2DSound : MonoBehaviour
{
    private AudioSource audioSouce;
    public AudioClip wolfBegin;
    public AudioClip liegouBegin;
    public AudioClip bearBegin;
    void Awake()
    {

        audioSouce = GetComponent<AudioSource>();

    }
    public void PlayWolfStart()
    {
        audioSouce.clip = wolfBegin;
        audioSouce.Play();
    }
    public void PlayLiegouStart()
    {
        audioSouce.clip = liegouBegin;
        audioSouce.Play();
    }
    public void PlayBearStart()
    {
        audioSouce.clip = bearBegin;
        audioSouce.Play();
    }
}
