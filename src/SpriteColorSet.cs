using UnityEngine;

/// <summary>
/// The materials a sprite is drawn with: as normal, hidden, and gone.
/// </summary>
public class SpriteColorSet : MonoBehaviour
{
	public Material normalMat;

	public Material hiddenMat;

	public Material goneMat;
}
