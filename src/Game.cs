using UnityEngine;

/// <summary>
/// The stage being played: what is happening in it, and the view the camera gives of it.
/// </summary>
public class Game
{
	public static Game instance = new Game();

	/// <summary>
	/// What is happening in the stage; empty while it is played.
	/// </summary>
	public string gameSituation = "";

	public bool desertView;

	public bool thirdPersonView;

	public void changeToDesertView(bool desert)
	{
		desertView = desert;
		thirdPersonView = false;
	}

	public void change3rdPersonView()
	{
		thirdPersonView = true;
	}

	/// <summary>
	/// The stage is left, with time running again.
	/// </summary>
	public void leaveStage()
	{
		gameSituation = "leave";
		Time.timeScale = 1f;
	}
}
