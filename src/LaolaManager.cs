using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class LaolaManager : MonoBehaviour
{
	public static LaolaManager instance;
	public LaolaPlayer laolaPlayer;
	public RanPlayer ranPlayer;
	private bool familyTogether;
	public Sprite ranSprite;
	public NpcBloodBox laolaBloodBox;
	public NpcBloodBox ranBloodBox;
	public List<Vector3> hidePoints;
	public bool loseRan;
	public LaolaTalkEnity laolaTalkEnity;

	private void Awake()
	{

	}

	public void SetLaolaTasking(bool talking)
	{

	}

	public void LaolaSelfTalk(DeyeTalkType talkType)
	{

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

	private bool FamilyActive()
	{
		// This always reports the family as inactive, so any check that depends on it takes the
		// inactive path.
		return false;
	}

    public void SystemRanSleep(Vector3 pos, bool face)
    {

	}

	public void GoToSleep(Vector3 target, bool faceRight)
	{

	}

	public void LaolaSpeekTextWait(string text, bool showBirdEyes)
	{

	}
    
	/// <summary>
	/// This overload takes no bird-eyes flag.
	/// </summary>
	public void LaolaSpeekTextWait(string text)
	{

	}

	public void LaolaSpeekText(string text, float time)
	{

	}

	public float GetEdToLaolaDistance()
	{
		// This always gives zero, so any distance threshold compared against it is always met.
		return 0f;
	}

	public void LetLaolaFollow()
	{

	}

	public void ClearAutoEatFail(BaseYingdiWupi yingdi)
	{

	}

	public void RemoveLaolaLastFire(int hashcode)
	{

	}

	public void RemoveLaolaLastYingdi(int hashcode)
	{

	}

	public void LoseRanByDanger(Vector3 losePos)
	{

	}

	public void HungRanInDanger(float distance)
	{

	}

	public void HungBabyByMother()
	{

	}

	public void HungBabyByFather()
	{

	}

	public bool GetLaolaCanMove()
	{
		// This always returns false, so anything gated on it treats Laola as unable to move.
		return false;
	}

	public void CheckFollowBtnShow()
	{

	}

	public void DrinkWaterEnd()
	{

	}

	public void CheckLaolaEnterFire(Vector3 firePos, FireWupi fire)
	{

	}

	public void AutoEatWuping(float shiwu, float water, int type)
	{

	}

	public void EatWuping(float shiwu, float water, int type, Wuping wp)
	{

	}
    
    /// <summary>
    /// Gets the shiwu bili.
    /// </summary>
    /// <returns>The shiwu bili.</returns>
    /// <param name="type">Type.</param>
    public float GetShiwuBili(int type)
    {
        return 0f;
    }
    
    public float GetWaterBili(int type)
    {
        return 0f;
    }

    public void SetFamilyData(string familyData)
    {

    }

    public string GetFamilySaveData()
    {
        // This always returns null, so any caller that stores or parses the save string has to
        // handle null rather than an empty string.
        return null;
    }

	public string GetLoseRanFangxiang()
	{
        // This returns null here, so callers building a direction message must not assume they get
        // text back.
        return null;
	}

	public string GetSomeThingFangxiang(Vector3 targetPos)
	{
        // This returns null for every target position, including the player's own position.
        return null;
	}
}
