using UnityEngine;

/// <summary>
/// Holds the message box that boards copy, and the copies it shows.
/// </summary>
public class PopManager : MonoBehaviour
{
	public static PopManager instance;

	public PopSomething popCreator;

	/// <summary>
	/// The short messages' object, with its ToastManager.
	/// </summary>
	public GameObject toastManager;

	private void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Shows a copy of the message box with its title and text.
	/// </summary>
	public void ShowSimplePop(string head, string show)
	{
		PopSomething pop = Instantiate(popCreator, transform);
		pop.headStr = head;
		pop.showStr = show;
		pop.gameObject.SetActive(true);
	}
}
