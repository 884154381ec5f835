/*
 * Shows a line in the bubble and hides it after time seconds; instance is the bubble that woke
 * last.
 */
using UnityEngine;

/// <summary>
/// The companion's speech bubble.
/// </summary>
public class QuipSaid : MonoBehaviour
{
	public static QuipSaid instance;

	public UnityEngine.UI.Text text;

	private void Awake()
	{
		instance = this;
	}

	public void ShowText(string text, int count, float speed, GameObject target, bool wait, float time, string tags)
	{
		this.text.text = text;
		base.gameObject.SetActive(true);
		// The pending Hide is cancelled first, so a new line gets its full time instead of ending
		// on an earlier timer.
		base.CancelInvoke("Hide");
		base.Invoke("Hide", time);
	}

	private void Hide()
	{
		base.gameObject.SetActive(false);
	}
}
