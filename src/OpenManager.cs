using System;
using UnityEngine;

/// <summary>
/// Opens a board of the play scene: the board's own opening is handed in and run.
/// </summary>
public class OpenManager : MonoBehaviour
{
	public static OpenManager instance;

	private void Awake()
	{
		instance = this;
	}

	public void StartOpenUI(Action open)
	{
		open();
	}
}
