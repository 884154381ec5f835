using UnityEngine;

/// <summary>
/// The board on which the player chooses how hard the animals' raids on a map are.
/// </summary>
public class AnimalAttackChose : MonoBehaviour
{
}
