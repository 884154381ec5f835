/*
 * Serializable leaderboard row with a long rank, a user id, a nickname, levels, per-activity
 * counts and an int totalScore.
 */
using System;

[Serializable]
public class RankingInfo
{
	public long ranking;
	public int uid;
	public string nickName;
	public int level;
	public int attackLevel;
	public int dayNum;
	public int huntNum;
	public int runNum;
	public int catchNum;
	public int cookNum;
	public int plantNum;
	public int dieNum;
	public int totalScore;
}
