/*
 * Serializable pair of the myRanking entry and the totalRanking list of RankingInfo.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MyRankingInfo
{
	public RankingInfo myRanking;
	public List<RankingInfo> totalRanking;
}
