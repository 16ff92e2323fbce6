/*
 * Alliance battle phases, from NONE at zero up to RESULT at four.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum AllianceBattleStatus
	{
		NONE,
		PREVIEW,
		ING,
		ANALYSIS,
		RESULT
	}
}
