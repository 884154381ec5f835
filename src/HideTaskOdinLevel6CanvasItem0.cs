using UnityEngine;

/// <summary>
/// The first item of the mask level's canvas, put back where it started when the level resets.
/// </summary>
public class HideTaskOdinLevel6CanvasItem0 : MonoBehaviour
{
	private Vector3 startPos;

	private void Awake()
	{
		this.startPos = base.transform.localPosition;
	}

	public void ResetGame()
	{
		base.transform.localPosition = this.startPos;
	}
}
