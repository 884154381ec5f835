using UnityEngine;

/// <summary>
/// A thing the player can take a photo of; beingSelect while the camera has it in view.
/// </summary>
public class PhotoCase : MonoBehaviour
{
	public bool beingSelect;
}
