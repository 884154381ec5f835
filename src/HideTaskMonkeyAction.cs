using System.Collections;
using UnityEngine;

/// <summary>
/// A monkey of the troop that climbs the tree to help mend the boat.
/// </summary>
public class HideTaskMonkeyAction : MonoBehaviour
{
	public IEnumerator MonkeyTreeComp()
	{
		this.treeLost = false;
		yield return null;
		this.treeComp = !this.treeLost;
	}
	public void FrozenTree()
	{
		this.treeLost = false;
		this.treeComp = true;
	}
	public bool treeLost;
	public bool treeComp;
}
