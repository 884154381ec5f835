using UnityEngine;

/// <summary>
/// A wupi's spine level and its break and bombing decorations.
/// </summary>
public class SpineLevel : MonoBehaviour
{
	public GameObject breakDecoration;

	public GameObject hongzhaDecoration;

	public void HongzhaDecorationOn()
	{
		this.hongzhaDecoration.SetActive(true);
	}
}
