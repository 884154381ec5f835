/*
 * Fills one trap row. The icon, name and info come from the BuildThing, with the name and info
 * resolved through GameManager_Build's local strings, plus one icon per animal slot.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One trap entry: the trap and the animals it catches.
/// </summary>
public class IndexTrapItem : MonoBehaviour
{
	public Image trapIcon;
	public Text trapName;
	public Text trapInfo;
	public Image[] animalIcons;

	public void ShowTrap(BuildThing bt, Wuping[] animals)
	{
		trapIcon.sprite = bt.icon;
		trapName.text = GameManager_Build.GetLocalStr(bt.titleStrIndex);
		trapInfo.text = GameManager_Build.GetLocalStr(bt.infoStrIndex);
		for (int i = 0; i < animalIcons.Length; i++)
		{
			// Slots beyond the animal count are hidden, and animals beyond the slot count are not
			// shown.
			animalIcons[i].gameObject.SetActive(i < animals.Length);
			if (i < animals.Length)
			{
				animalIcons[i].sprite = Resources.Load<Sprite>("Textures/wp/" + animals[i]);
			}
		}
	}
}
