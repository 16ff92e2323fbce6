/// <summary>
/// Rank battle outcomes: LOSE is zero and WIN is one.
/// </summary>
public enum RankBattleRpStatus
{
	LOSE,
	WIN
}
