/*
 * Background music timer with a static instance set in Awake. Each frame, unless useHykbMusic is
 * set, CountSound does one of two things. While the source is silent it counts waitTime down, and
 * when that runs out it rerolls the clip index and playingTime. While the source plays it counts
 * playingTime down. SetVolumn, CanPlayMusic and SetPlayingTime are the outside hooks.
 */
using UnityEngine;

public class ScenePlayBackSound : MonoBehaviour
{
    public static ScenePlayBackSound instance;
    private AudioSource audioSource;
    public AudioClip[] audioClips;
    public AudioClip[] ggAudioClips;
    private int totalClipNum; // 歌曲总数
    private int currentClipNum;//从歌曲总数里随机选取的歌曲

    private float waitTime;// 判断歌曲是否结束的变量
    private bool useHykbMusic;

    private float playingTime;
    
    private void Awake()
    {
        instance = this;
        // Cached once, so clips added to audioClips after Awake are never chosen.
        totalClipNum = audioClips.Length;
        audioSource = this.GetComponent<AudioSource>();
    }

    // Use this for initialization
    void Start()
    {
        // Integer Range excludes the upper bound: with 4 clips the index is 0 to 3.
        currentClipNum = UnityEngine.Random.Range(0, totalClipNum);
        playingTime = UnityEngine.Random.Range(1, 2f);
    }

    // Update is called once per frame
    void Update()
    {
        if (!useHykbMusic)
        {
            CountSound();
        }
    }

    /// <summary>
    /// 计算等待时间
    /// </summary>
    private void CountSound()
    {
        // 当播放器没有播放，且进行一下操作
        if (!audioSource.isPlaying)
        {
           
            //用等待时间减去经过的时间
            waitTime = waitTime - Time.deltaTime;

            //用等待时间减去经过的时间，直到小于等于零表示等待时间结束
            if (waitTime <= 0)
            {
                //从歌曲总数里随机选取一首歌曲
                currentClipNum = UnityEngine.Random.Range(0, totalClipNum);
                playingTime = UnityEngine.Random.Range(1, 2f);
            }

        }
        else
        {
            //歌曲播放完成時 初始化等待时间
            if (playingTime <= 0)
                SetPlayingTime(1);
            else
            {
                //减去正在播放的时间
                playingTime = playingTime - Time.deltaTime;
                // Nothing changes while playingTime is under 1 or at most clip length minus 1;
                // with a 120 s clip, 50 stays while 119.5 is reset to between 119 and 120.
                if (playingTime < 1f || playingTime <= (audioClips[currentClipNum].length - 1f))
                {
                    //歌曲播放完成
                }
                else
                {
                    SetPlayingTime(UnityEngine.Random.Range(audioClips[currentClipNum].length - 1f, audioClips[currentClipNum].length));
                }
            }
        }
    }

    //调整音量
    public void SetVolumn(float val)
    {
        // Scaled by 1.2, so a slider value of 0.5 gives volume 0.6.
        audioSource.volume = val * 1.2f;
    }

    //判断播放器正在播放音乐
    public bool CanPlayMusic()
    {
        return audioSource.isPlaying;
    }

    //设置播放时间
    public void SetPlayingTime(float time)
    {
        playingTime = time;
    }
}
