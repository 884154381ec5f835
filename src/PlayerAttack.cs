using UnityEngine;

/// <summary>
/// What the player's attack aims at.
/// </summary>
public class PlayerAttack
{
	public GameObject targetNpc;
}
