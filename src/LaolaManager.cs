/*
 * Acts as the scene's single coordinator for an adult character (laolaPlayer) and a child
 * character (ranPlayer). It forwards talk, follow, eat, drink and sleep requests to laolaPlayer.
 * It also tracks whether the child is being carried or has been lost, and it saves and restores
 * the family's stats and position as an underscore-separated string. Carrying and losing work as a
 * pair: HungBabyByMother hides ranPlayer and hands laolaPlayer its sprite, and LoseRanByDanger
 * reactivates ranPlayer at a given spot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class LaolaManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake, so it is only usable after this object has woken; if several managers
	/// exist, the last one to wake wins.
	/// </summary>
	public static LaolaManager instance;
	public LaolaPlayer laolaPlayer;
	public RanPlayer ranPlayer;
	/// <summary>
	/// Set to true when the child is picked up; nothing in this class sets it back to false.
	/// </summary>
	private bool familyTogether;
	public Sprite ranSprite;
	public NpcBloodBox laolaBloodBox;
	public NpcBloodBox ranBloodBox;
	public List<Vector3> hidePoints;
	/// <summary>
	/// Becomes true in LoseRanByDanger and is cleared again by HungBabyByMother.
	/// </summary>
	public bool loseRan;
	public LaolaTalkEnity laolaTalkEnity;

	private void Awake()
	{
		LaolaManager.instance = this;
	}

	public void SetLaolaTasking(bool talking)
	{
		this.laolaPlayer.SetTalking(talking);
	}

	public void LaolaSelfTalk(DeyeTalkType talkType)
	{
		this.laolaTalkEnity.LaolaTalk(talkType);
	}

	//显示拉拉的喷血
	public void ShowLaolaBloodByClick()
	{

	}

	//显示拉拉的喷血
	public void ShowLaolaBlood()
	{

	}
    
	public void ShowRanBloodByClick()
	{

	}

	//显示燃的喷血
	public void ShowRanBlood()
	{

	}

	private void RemoveRanBlood()
	{

	}

	/// <summary>
	/// Returns false when laolaPlayer is unassigned or its object is inactive in the hierarchy, so
	/// GoToSleep does nothing in those cases.
	/// </summary>
	private bool FamilyActive()
	{
		return this.laolaPlayer != null && this.laolaPlayer.gameObject.activeInHierarchy;
	}

    public void SystemRanSleep(Vector3 pos, bool face)
    {
		this.ranPlayer.transform.position = pos;
		// When face is true the x scale is 1; when false it is -1, which mirrors the child's
		// sprite horizontally.
		this.ranPlayer.transform.localScale = new Vector3(face ? 1f : -1f, 1f, 1f);
	}

	public void GoToSleep(Vector3 target, bool faceRight)
	{
		if (this.FamilyActive())
		{
			// The walk runs as a coroutine on this manager, so deactivating this GameObject stops
			// it partway.
			base.StartCoroutine(this.WalkToSleep(target, faceRight));
		}
	}

	public void LaolaSpeekTextWait(string text, bool showBirdEyes)
	{
		this.laolaPlayer.willShowBirdEyes = showBirdEyes;
		this.LaolaSpeekText(text, 1.8f);
	}
    
	public void LaolaSpeekTextWait(string text)
	{
		this.LaolaSpeekTextWait(text, false);
	}

	public void LaolaSpeekText(string text, float time)
	{
		QuipSaid.instance.ShowText(text, 1, 0.1f, null, true, time, "npc");
	}

	public float GetEdToLaolaDistance()
	{
		return Vector3.Distance(PeoplePlayer.instance.transform.position, this.laolaPlayer.transform.position);
	}

	public void LetLaolaFollow()
	{
		this.laolaPlayer.ToFollowEd();
	}

	public void ClearAutoEatFail(BaseYingdiWupi yingdi)
	{
		this.laolaPlayer.ClearAutoEatDrinkFail();
	}

	/// <summary>
	/// Comparing hash codes means the reference is cleared only when the given fire is the one
	/// CheckLaolaEnterFire recorded last.
	/// </summary>
	public void RemoveLaolaLastFire(int hashcode)
	{
		if (this.laolaPlayer.lastFireHashCode == hashcode)
		{
			this.laolaPlayer.lastFire = null;
		}
	}

	public void RemoveLaolaLastYingdi(int hashcode)
	{
		if (this.laolaPlayer.lastYingdiHashCode == hashcode)
		{
			this.laolaPlayer.lastYingdi = null;
		}
	}

	/// <summary>
	/// HungBabyByMother undoes this by clearing the flag and hiding ranPlayer again.
	/// </summary>
	public void LoseRanByDanger(Vector3 losePos)
	{
		this.loseRan = true;
		this.laolaPlayer.ToLoseRan();
		this.ranPlayer.transform.position = losePos;
		this.ranPlayer.gameObject.SetActive(true);
	}

	public void HungRanInDanger(float distance)
	{

	}

	public void HungBabyByMother()
	{
		this.loseRan = false;
		this.familyTogether = true;
		FamilyData.instance.isInFam = true;
		this.laolaPlayer.ToHungRan(this.ranSprite);
		this.ranPlayer.gameObject.SetActive(false);
	}

	public void HungBabyByFather()
	{
		this.HungBabyByMother();
	}

	private System.Collections.IEnumerator WalkToSleep(Vector3 target, bool faceRight)
	{
		// laolaPlayer.GoToSleep is polled every 0.2 seconds until it returns true; if it never
		// does, this loop never ends.
		while (!this.laolaPlayer.GoToSleep(target, faceRight))
		{
			yield return new WaitForSeconds(0.2f);
		}
		// A carried child is placed at the same target and given the same facing.
		if (this.laolaPlayer.hungRan)
		{
			this.SystemRanSleep(target, faceRight);
		}
	}

	public bool GetLaolaCanMove()
	{
		return this.laolaPlayer.canMove;
	}

	public void CheckFollowBtnShow()
	{
		this.laolaPlayer.CheckFollowBtnShow();
	}

	public void DrinkWaterEnd()
	{
		this.laolaPlayer.DrinkWaterEnd();
	}

	public void CheckLaolaEnterFire(Vector3 firePos, FireWupi fire)
	{
		this.laolaPlayer.lastFire = fire;
		this.laolaPlayer.lastFireHashCode = fire.GetHashCode();
	}

	public void AutoEatWuping(float shiwu, float water, int type)
	{
		this.laolaPlayer.AutoEatWuping(shiwu, water, type);
	}

	public void EatWuping(float shiwu, float water, int type, Wuping wp)
	{
		this.laolaPlayer.EatWuping(shiwu, water, type, wp);
	}
    
    /// <summary>
    /// Gets the shiwu bili.
    /// </summary>
    /// <returns>The shiwu bili.</returns>
    /// <param name="type">Type.</param>
    public float GetShiwuBili(int type)
    {
        // A type of 0 selects the adult's ratio, and any other value selects the child's; for
        // example, 1 calls GetRanShiwuBili.
        return type == 0 ? this.laolaPlayer.GetShiwuBili() : this.laolaPlayer.GetRanShiwuBili();
    }
    
    public float GetWaterBili(int type)
    {
        return type == 0 ? this.laolaPlayer.GetWaterBili() : this.laolaPlayer.GetRanWaterBili();
    }

    public void SetFamilyData(string familyData)
    {
		// The expected layout is laolaShiwu_laolaWater_ranShiwu_ranWater_x_y_z_flag, the same as
		// GetFamilySaveData produces. Fewer than eight fields throws, and float.Parse uses the
		// current culture.
		string[] values = familyData.Split('_');
		LaolaPlayer laola = this.laolaPlayer;
		laola.currentLaolaShiwu = float.Parse(values[0]);
		laola.currentLaolaWater = float.Parse(values[1]);
		laola.currentRanShiwu = float.Parse(values[2]);
		laola.currentRanWater = float.Parse(values[3]);
		laola.transform.position = new Vector3(float.Parse(values[4]), float.Parse(values[5]), float.Parse(values[6]));
		// Only "1" picks the child up; any other value leaves the carrying state unchanged.
		if (values[7] == "1")
		{
			this.HungBabyByMother();
		}
    }

    public string GetFamilySaveData()
    {
        LaolaPlayer laola = this.laolaPlayer;
        Vector3 pos = laola.transform.position;
        // The floats are formatted with the current culture. For example, the output might be
        // "50_40_30_20_1.5_0_0_1".
        return laola.currentLaolaShiwu + "_" + laola.currentLaolaWater + "_" + laola.currentRanShiwu + "_" + laola.currentRanWater + "_" + pos.x + "_" + pos.y + "_" + pos.z + "_" + (laola.hungRan ? 1 : 0);
    }

	public string GetLoseRanFangxiang()
	{
        return null;
	}

	public string GetSomeThingFangxiang(Vector3 targetPos)
	{
        return null;
	}
}
