/*
 * Alliance instance progress states numbered 1 to 4, with NONE as 1.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum AllianceInstanceProgressType
	{
		NONE = 1,
		ATTACK,
		FAIL,
		WIN
	}
}
