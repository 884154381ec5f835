using System.Collections.Generic;
using UnityEngine;

/// <summary>The effects and the animal rewards waiting to be shown, each an icon at a place.</summary>
public class DataBase
{
	public static DataBase inst = new DataBase();

	public List<KeyValuePair<string, Vector3>> effectList = new List<KeyValuePair<string, Vector3>>();

	public List<KeyValuePair<string, Vector3>> animalList = new List<KeyValuePair<string, Vector3>>();

	public void AddEffectList(string icon, Vector3 pos)
	{
		this.effectList.Add(new KeyValuePair<string, Vector3>(icon, pos));
	}

	public void AddAnimalList(string icon, Vector3 pos)
	{
		this.animalList.Add(new KeyValuePair<string, Vector3>(icon, pos));
	}
}
