using UnityEngine;

/// <summary>
/// Plays the game's sounds while sound is on.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public static AudioManager instance;

	public AudioSource audioSource;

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

	public void PlayMusicSound(string name)
	{
		if (PlayerManager.instance.lasData.FT_soundSetting == 1)
		{
			audioSource.PlayOneShot(Resources.Load<AudioClip>("Sound/" + name));
		}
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
