using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the player picked up in the world.
/// </summary>
public class MapCtrl
{
	public List<UIItemBase> pickedItems = new List<UIItemBase>();

	/// <summary>
	/// Where each home's dangerous animal went into a trap.
	/// </summary>
	public Dictionary<string, Vector3> dangerAnimalInTrap = new Dictionary<string, Vector3>();

	/// <summary>
	/// The world's story state: whether the bird flies in the cave.
	/// </summary>
	public class Store
	{
		public bool birdFlyInCave;
	}

	public Store store = new Store();

	/// <summary>
	/// The layers the ground and the walls are on, all of them here.
	/// </summary>
	public int GroundAndWallLayer = ~0;

	public bool showPhotoStep9Cave;

	public int killAnimalNum;

	public int aliveFollowState;

	/// <summary>
	/// The world's flags and the animal homes' states by number and tag, 0 until set.
	/// </summary>
	public Dictionary<int, int> flags = new Dictionary<int, int>();

	public Dictionary<string, int> homeStates = new Dictionary<string, int>();

	public int GetFlagState(int flag)
	{
		int state;
		return flags.TryGetValue(flag, out state) ? state : 0;
	}

	public int GetHomeState(string homeTag)
	{
		int state;
		return homeStates.TryGetValue(homeTag, out state) ? state : 0;
	}

	public int GetAliveFollowState()
	{
		return aliveFollowState;
	}

	/// <summary>
	/// An animal hits the player from pos: the player loses life and the hurt flashes. One that
	/// chases goes after the player too.
	/// </summary>
	public void PlayerHitDanger(Vector3 pos, string name, bool chase)
	{
		PlayerHurt(10);
		if (chase)
		{
			GameManager.instance.StartPlayerBeChase(name);
		}
	}

	public void PlayerHitDangerForBear(Vector3 pos)
	{
		PlayerHurt(20);
	}

	public void PlayerHitDangerForBearAngry(Vector3 pos)
	{
		PlayerHurt(30);
	}

	public void PlayerHitDangerForWolfMid(Vector3 pos)
	{
		PlayerHurt(10);
	}

	public void PlayerHitDangerForStoryBird(Vector3 pos)
	{
		PlayerHurt(5);
	}

	public void PlayerHitDangerForBirdFlyRun(Vector3 pos)
	{
		PlayerHurt(5);
	}

	/// <summary>
	/// The bear takes an apple from the player's bag.
	/// </summary>
	public void PlayerGetAppleCaught(Vector3 pos)
	{
		HandWupingManager.instance.RemoveHandThing(Wuping.Apple, 1);
	}

	private void PlayerHurt(float damage)
	{
		HealthManager.instance.CostTineng(3, damage, true);
		BloodManager.instance.ShowBlood();
	}

	public void PickUpPerHandler(UIItemBase item, string from)
	{
		pickedItems.Add(item);
	}
}
