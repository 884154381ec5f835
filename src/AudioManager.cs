using UnityEngine;

/// <summary>
/// Plays the game's sounds while sound is on.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public static AudioManager instance;

	public AudioSource audioSource;

	/// <summary>
	/// The gourd's music.
	/// </summary>
	public AudioSource huluyinyue;

	/// <summary>
	/// The background music's source: the dig map's music loops on it.
	/// </summary>
	public AudioSource bgAudioSource;

	private void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// The volume of the game's sounds: full while sound is on, silent while it is off.
	/// </summary>
	public float GetAudioVolume()
	{
		return PlayerManager.instance.lasData.FT_soundSetting == 1 ? 1f : 0f;
	}

	public static AudioManager GetInstance()
	{
		return instance;
	}

	/// <summary>
	/// The water filter's fire sound, on a loop while it burns.
	/// </summary>
	public void PlayGuolvqiFire()
	{
		audioSource.clip = Resources.Load<AudioClip>("Sound/guolvqiFire");
		audioSource.loop = true;
		audioSource.Play();
	}

	public void StopGuolvqiFire()
	{
		audioSource.Stop();
	}

	public void OpenMenu()
	{
		PlayMusicSound("openMenu");
	}

	public void OpenMenuClose()
	{
		PlayMusicSound("closeMenu");
	}

	/// <summary>
	/// Plays the sound of the given number.
	/// </summary>
	public void PlayAuido(int index)
	{
		PlayMusicSound(index.ToString());
	}

	public void StartWajueMap()
	{
		PlayOneShot("wajueMap", bgAudioSource, 0, true);
	}

	public void StopWajueMap()
	{
		bgAudioSource.Stop();
	}

	/// <summary>
	/// The hammer's sound, for a second.
	/// </summary>
	public void PlayChuizi()
	{
		PlayMusicSound("chuizi");
	}

	public void StopChuizi()
	{
		audioSource.Stop();
	}

	public void PlayMusicSound(string name)
	{
		if (PlayerManager.instance.lasData.FT_soundSetting == 1)
		{
			audioSource.PlayOneShot(Resources.Load<AudioClip>("Sound/" + name));
		}
	}

	/// <summary>
	/// Plays the sound once on the given source while sound is on, or on a loop; returns the source.
	/// </summary>
	public AudioSource PlayOneShot(string sound, AudioSource source, int priority, bool loop)
	{
		if (PlayerManager.instance.lasData.FT_soundSetting != 1)
		{
			return source;
		}
		AudioClip clip = Resources.Load<AudioClip>("Sound/" + sound);
		if (loop)
		{
			source.clip = clip;
			source.loop = true;
			source.Play();
		}
		else
		{
			source.PlayOneShot(clip);
		}
		return source;
	}

	/// <summary>
	/// Plays the sound at the object, on its own source if it has one.
	/// </summary>
	public AudioSource PlayOneShot(string sound, GameObject at, int priority, bool loop)
	{
		AudioSource source = at.GetComponent<AudioSource>();
		return PlayOneShot(sound, source != null ? source : audioSource, priority, loop);
	}

	/// <summary>
	/// Plays the named sound once, or the given sound when no name is given, on the source or the
	/// manager's.
	/// </summary>
	public AudioSource PlayOneShot(string sound, string name, int priority, AudioSource source)
	{
		return PlayOneShot(string.IsNullOrEmpty(name) ? sound : name, source != null ? source : audioSource, priority, false);
	}

	/// <summary>
	/// The music changes to the named one, on a loop for a negative count of plays.
	/// </summary>
	public void ChangeRoutineRunnerMusic(string music, Vector3 position, float fadeTime, int plays)
	{
		PlaySoundNotRandom(music, plays < 0);
	}

	/// <summary>
	/// False while the game is paused: no sound plays.
	/// </summary>
	public bool allOpen = true;

	public bool musicOpen = true;

	/// <summary>
	/// Plays the named sound once, or on a loop.
	/// </summary>
	public void PlaySoundNotRandom(string name, bool loop)
	{
		audioSource.clip = Resources.Load<AudioClip>("Sound/" + name);
		audioSource.loop = loop;
		audioSource.volume = GetAudioVolume();
		audioSource.Play();
	}

	/// <summary>
	/// Stops the sound that loops.
	/// </summary>
	public void StopFullRangeClipLoop()
	{
		audioSource.Stop();
	}

	public void StopMusicSoundQuick()
	{
		musicOpen = false;
		audioSource.Stop();
	}

	/// <summary>
	/// Sound and music go on again after a pause.
	/// </summary>
	public void ContinueSound()
	{
		allOpen = true;
		musicOpen = true;
	}
}
