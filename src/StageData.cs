using System;

[Serializable]
public class StageData
{
	public int dayNum;
	public int ordNum;
	public int packageNum;
	public int getCoin;
	public int getHunt;
	public int beHurt;
	public int hp;
	public int defence;
	public int packageInStageNum;
	public string packageInStage;
	public string stageTask;
	public int taskAward;
	public string shopThings;
	public string storehouseThings;
	public string ownerThings;
	public string tempModify;
	public string tempDirty;
	public string cushionTool;
	public string randomA;
	public string randomBreakA;
	public string randomB;
	public string randomBreakB;
	public string badActions;
	public int landRandom;
	public int lockRandom;

	public int getHP()
	{
		return hp;
	}

	public int getDefence()
	{
		return defence;
	}
}
