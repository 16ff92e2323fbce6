/*
 * Six alliance battle rank categories, with TOTAL as the zero default.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum AllianceBattleRankAttribute
	{
		TOTAL,
		BLUE,
		RED,
		GREEN,
		YELLO,
		MIST
	}
}
