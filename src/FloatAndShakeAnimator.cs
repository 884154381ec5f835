using UnityEngine;

/// <summary>
/// Floats its object up and down and rocks it about its resting height and angle.
/// </summary>
public class FloatAndShakeAnimator : MonoBehaviour
{
	public float defaultPosy;

	public float defaultAngleZ;

	public float speed;

	public float floatDis;

	public float shakeDis;

	private void Update()
	{
		this.RefreshData();
	}

	public void RefreshData()
	{
		float wave = Mathf.Sin(Time.time * this.speed);
		Vector3 pos = base.transform.position;
		base.transform.position = new Vector3(pos.x, this.defaultPosy + this.floatDis * wave, pos.z);
		base.transform.localEulerAngles = new Vector3(0f, 0f, this.defaultAngleZ + this.shakeDis * wave);
	}
}
