using UnityEngine;

/// <summary>
/// The box around a thing while the player places it.
/// </summary>
public class BoxInput : MonoBehaviour
{
	/// <summary>
	/// While a thing is being placed: whether its spot is refused, whether it is active, and the
	/// renderer tinted by the spot.
	/// </summary>
	public bool isInEditor;

	public bool isActive;

	public Renderer greyIt;
}
