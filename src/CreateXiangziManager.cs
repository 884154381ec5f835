using UnityEngine;

/// <summary>
/// Makes in the world, at the player's feet, what the bag's actions make: a thing dropped from the
/// bag, and the results of putting, cooking, forging (Dz), filling, purifying and opening, each an
/// object named after its action.
/// </summary>
public class CreateXiangziManager : MonoBehaviour
{
	public static CreateXiangziManager instance;

	private void Awake()
	{
		instance = this;
	}

	public void DroppingItems(Wuping wp)
	{
		DroppingItems(wp.goj).name = wp.ToString();
	}

	public GameObject DroppingItems(GameObject prefab)
	{
		GameObject drop = Instantiate(prefab);
		drop.transform.position = PeoplePlayer.instance.transform.position;
		drop.SetActive(true);
		return drop;
	}

	/// <summary>
	/// Sets the trap at the player's feet where its rules let it stand, and keeps it with the map;
	/// elsewhere it stays in the bag.
	/// </summary>
	public void PuttedTrapThing(Wuping wp)
	{
		GameUIController.instance.controllingWupingType = wp;
		BaseWupi trap = DroppingItems(Resources.Load<GameObject>("Place/" + wp)).GetComponent<BaseWupi>();
		if (trap.CheckIfCanPut())
		{
			trap.nameTag = wp + "_" + trap.transform.position;
			trap.SureToPut();
			HandWupingManager.instance.RemoveHandThing(wp, 1);
			PlaceManager.instance.AddMoveData(trap);
		}
		else
		{
			Destroy(trap.gameObject);
			TipCanvas.instance.AddTipText(GameManager_Build.GetLocalStr((int)LangKey.ThisTrapIsNotGoodHere));
		}
		GameUIController.instance.controllingWupingType = 0;
	}

	/// <summary>
	/// Makes the result of an action; true once it stands in the world.
	/// </summary>
	private bool Make(string name)
	{
		GameObject made = new GameObject(name);
		made.transform.position = PeoplePlayer.instance.transform.position;
		return true;
	}

	public void Dz87z()
	{
		Make("Dz87z");
	}

	public void DzBroThang()
	{
		Make("DzBroThang");
	}

	public void DzChansoMian()
	{
		Make("DzChansoMian");
	}

	public void DzGongju()
	{
		Make("DzGongju");
	}

	public void DzMuliao()
	{
		Make("DzMuliao");
	}

	public void DzQispoon()
	{
		Make("DzQispoon");
	}

	public void DzR()
	{
		Make("DzR");
	}

	public void DzTengbiaoqian()
	{
		Make("DzTengbiaoqian");
	}

	public void OpenYaoshi()
	{
		Make("OpenYaoshi");
	}

	/// <summary>
	/// Fills the chosen empty bamboo box with water, not yet clean: sea water in the sea.
	/// </summary>
	public void PutWater()
	{
		HandWupingManager bag = HandWupingManager.instance;
		if (bag.lastSelectItem.itemWp == Wuping.BambooBox)
		{
			bag.RemoveHandThing(Wuping.BambooBox, 1);
			bool inSea = Physics.OverlapSphere(PeoplePlayer.instance.transform.position, 0.5f, 1 << LayerMask.NameToLayer("LandBarrier")).Length > 0;
			bag.AddHandThing(inSea ? Wuping.BambooBoxWithSeaWater : Wuping.BambooBoxWithDirtyWater, 1);
		}
	}

	public void PuttedYuyi()
	{
		Make("PuttedYuyi");
	}

	public bool Chuizou()
	{
		return Make("Chuizou");
	}

	public bool CookBucket()
	{
		return Make("CookBucket");
	}

	public bool CookChacha()
	{
		return Make("CookChacha");
	}

	public bool CookChi()
	{
		return Make("CookChi");
	}

	public bool CookHamr()
	{
		return Make("CookHamr");
	}

	public bool CookMichuanxi()
	{
		return Make("CookMichuanxi");
	}

	public bool CookMuliao()
	{
		return Make("CookMuliao");
	}

	public bool CookPochi()
	{
		return Make("CookPochi");
	}

	public bool FillChiWithWater()
	{
		return Make("FillChiWithWater");
	}

	public bool FillPochiWithWater()
	{
		return Make("FillPochiWithWater");
	}

	public bool JinghuaHaishui()
	{
		return Make("JinghuaHaishui");
	}

	public bool JinghuaHaishui2()
	{
		return Make("JinghuaHaishui2");
	}

	public bool OpenBuzhuren()
	{
		return Make("OpenBuzhuren");
	}

	public bool OpenHeavyChain()
	{
		return Make("OpenHeavyChain");
	}

	public bool OpenMetal()
	{
		return Make("OpenMetal");
	}

	public bool PuttedChacha()
	{
		return Make("PuttedChacha");
	}

	public bool PuttedChi()
	{
		return Make("PuttedChi");
	}

	public bool PuttedDirtyBucket()
	{
		return Make("PuttedDirtyBucket");
	}

	public bool PuttedGongju()
	{
		return Make("PuttedGongju");
	}

	public bool PuttedHamr()
	{
		return Make("PuttedHamr");
	}

	public bool PuttedHuangguojuqing()
	{
		return Make("PuttedHuangguojuqing");
	}

	public bool PuttedMichuan()
	{
		return Make("PuttedMichuan");
	}

	public bool PuttedMifan()
	{
		return Make("PuttedMifan");
	}

	public bool PuttedMuliao()
	{
		return Make("PuttedMuliao");
	}

	public bool PuttedPochi()
	{
		return Make("PuttedPochi");
	}

	public bool PuttedTudoujian()
	{
		return Make("PuttedTudoujian");
	}

	public bool PuttedYouzi()
	{
		return Make("PuttedYouzi");
	}
}
