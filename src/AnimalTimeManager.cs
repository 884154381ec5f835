/*
 * Saves where each child of the strong and weak groups stands when animals are hidden, and moves
 * them back on SetAnimalPos. EndAnimalAttack only clears the flag.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>The map's animals, strong and weak, which a raid takes away and puts back where they were.</summary>
public class AnimalTimeManager : MonoBehaviour
{
	public static AnimalTimeManager instance;

	public GameObject animalsStrong;

	public GameObject animalsWeak;

	public bool animalsHidden;

	private Dictionary<Transform, Vector3> homes = new Dictionary<Transform, Vector3>();

	private void Awake()
	{
		instance = this;
	}

	public void SetAnimalHidden()
	{
		animalsHidden = true;
		foreach (GameObject group in new GameObject[] { animalsStrong, animalsWeak })
		{
			foreach (Transform animal in group.transform)
			{
				// The table is keyed by transform, so hiding again overwrites each animal's saved
				// position rather than adding another.
				homes[animal] = animal.position;
			}
		}
	}

	public void EndAnimalAttack()
	{
		animalsHidden = false;
	}

	public void SetAnimalPos()
	{
		foreach (KeyValuePair<Transform, Vector3> home in homes)
		{
			// An animal destroyed since it was saved is skipped, but its entry stays in the table.
			if (home.Key != null)
			{
				home.Key.position = home.Value;
			}
		}
	}
}
