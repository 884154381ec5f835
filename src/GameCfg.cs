using UnityEngine;

/// <summary>
/// The pictures the boards share: the life icons full (0), half (1) and empty (2).
/// </summary>
public class GameCfg
{
	public static Sprite[] UIAllSprites =
	{
		Resources.Load<Sprite>("UI/bloodFull"),
		Resources.Load<Sprite>("UI/bloodHalf"),
		Resources.Load<Sprite>("UI/bloodEmpty")
	};
}
