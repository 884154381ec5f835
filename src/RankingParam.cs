/// <summary>
/// Seven ranking categories, HuntRanking through HuntWolf, numbered zero to six.
/// </summary>
public enum RankingParam
{
	HuntRanking,
	RunRanking,
	CatchRanking,
	CookRanking,
	PlantRanking,
	DieRanking,
	HuntWolf
}
