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
}
