using UnityEngine;

/// <summary>
/// Gathers the player's report and sends it.
/// </summary>
public class MiguoUploadMenu : MonoBehaviour
{
	public static MiguoUploadMenu instance;

	public string sengEmailContent = string.Empty;

	private void Awake()
	{
		instance = this;
	}

	public void SeatSendEmail()
	{
		Debug.Log(this.sengEmailContent);
		this.sengEmailContent = string.Empty;
	}
}
