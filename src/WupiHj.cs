using UnityEngine;

/// <summary>
/// The look of a wupi: its spine level with the decorations it shows.
/// </summary>
public class WupiHj : MonoBehaviour
{
	public SpineLevel spineLevel;
}
