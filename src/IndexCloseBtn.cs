using UnityEngine;

/// <summary>
/// The close button of a menu panel, scaled by the panel's close animation.
/// </summary>
public class IndexCloseBtn : MonoBehaviour
{
	public Vector3 localScale
	{
		get { return transform.localScale; }
		set { transform.localScale = value; }
	}
}
