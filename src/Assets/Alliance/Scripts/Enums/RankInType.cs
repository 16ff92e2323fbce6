/*
 * Rank categories: ABILITY is 1 and POINT is 2.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum RankInType
	{
		ABILITY = 1,
		POINT
	}
}
