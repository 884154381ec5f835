using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The stranded boat's companion and its button.
/// </summary>
public class AiFriendChuansanjaMaroone : MonoBehaviour
{
	public static AiFriendChuansanjaMaroone instance;

	public Button button;

	private void Awake()
	{
		instance = this;
	}

	public void ButtonClickFunc()
	{
		this.button.onClick.Invoke();
	}
}
