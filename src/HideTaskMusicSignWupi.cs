using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A music sign of the chiba quest: its places, its look when chosen, and whether it was chosen in
/// order.
/// </summary>
public class HideTaskMusicSignWupi : MonoBehaviour
{
	public Transform pos2;

	public Transform pos3;

	public Image chooseCantainer;

	public Image abovePlus1;

	public Sprite sprite0;

	public Sprite sprite1;

	public Collider[] colides;

	public bool alreadyChooseInOrder;
}
