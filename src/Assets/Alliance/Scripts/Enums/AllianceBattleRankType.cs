/*
 * Alliance battle ranking scope: ALLIANCE is zero and PERSONAL is one.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum AllianceBattleRankType
	{
		ALLIANCE,
		PERSONAL
	}
}
