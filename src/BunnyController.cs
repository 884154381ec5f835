using UnityEngine;

/// <summary>
/// The player's controller as the animals see it: whether it drives, the head item it wears and its body.
/// </summary>
public class BunnyController : MonoBehaviour
{
	public float toDriving;

	public int headWearing;

	public string[] headWearWolf = new string[0];

	public ForceRotation forceRotation;

	public Rigidbody rigidBody;

	private int headTaken;

	public void HeadWearing(int index)
	{
		headWearing = index;
	}

	public void HeadWearingNo()
	{
		if (headWearing > 0)
		{
			headTaken = headWearing;
		}
		headWearing = 0;
	}

	public void HeadBack()
	{
		if (headWearing == 0)
		{
			headWearing = headTaken;
		}
	}
}
