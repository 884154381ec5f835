using UnityEngine;

/// <summary>
/// Turns a thing's picture on a board slowly round while isAutopan is set.
/// </summary>
public class UI3DRotation : MonoBehaviour
{
	public bool isAutopan;

	private void Update()
	{
		if (isAutopan)
		{
			transform.Rotate(0f, 30f * Time.deltaTime, 0f);
		}
	}
}
