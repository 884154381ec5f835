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

	public void PlayMusicSound(string name)
	{
		if (PlayerManager.instance.lasData.FT_soundSetting == 1)
		{
			audioSource.PlayOneShot(Resources.Load<AudioClip>("Sound/" + name));
		}
	}
}
