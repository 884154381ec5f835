using System.Collections.Generic;
using UnityEngine;

/// <summary>The animal raid's screen: the warning before it, the mask over the view, and the animals' slots with what each took.</summary>
public class AnimalAttackView : MonoBehaviour
{
	public static AnimalAttackView instance;

	public GameObject attackPre;

	public GameObject totalMask;

	/// <summary>
	/// 0 none, 1 the raid, 2 the raid ending.
	/// </summary>
	public int maskMode;

	public Dictionary<int, Wuping?> loseAnimals = new Dictionary<int, Wuping?>();

	private void Awake()
	{
		instance = this;
		EndAttack();
	}

	public void StartAttachPreEvent()
	{
		loseAnimals.Clear();
		attackPre.SetActive(true);
		SetTotalMask(1);
	}

	public void SetTotalMask(int mode)
	{
		maskMode = mode;
		totalMask.SetActive(mode != 0);
	}

	public void SetLoseAnimalPos(int pos)
	{
		loseAnimals[pos] = null;
	}

	public void SetLoseAnimalPos(int pos, Wuping wp)
	{
		loseAnimals[pos] = wp;
	}

	public void EndAttack()
	{
		attackPre.SetActive(false);
		SetTotalMask(0);
	}
}
