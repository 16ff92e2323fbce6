/*
 * Rank screen modes: SEARCH is 1 and RANK is 2.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum RankUIType
	{
		SEARCH = 1,
		RANK
	}
}
