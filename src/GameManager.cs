using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The play scene's game: the things of nature that drop where animals fall, the player's map of
/// picked items, the player's perks, and the game's board.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager Instance;

	public NatureObjCtrl NatureObjCtrl = new NatureObjCtrl();

	public MapCtrl MapCtrl = new MapCtrl();

	public PlayerStats PlayerStats = new PlayerStats();

	public GameUI gameUI;

	/// <summary>
	/// The guided story's process type now and when the game began, as the autosave records them.
	/// </summary>
	public int processType;

	public int fisrtBeginProcessType;

	public static GameManager instance
	{
		get { return Instance; }
	}

	private void Awake()
	{
		Instance = this;
	}
}
