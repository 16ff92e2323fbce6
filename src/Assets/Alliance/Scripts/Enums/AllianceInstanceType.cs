/*
 * Alliance instance states: NONE is 1 and COOLDOWN is 2.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum AllianceInstanceType
	{
		NONE = 1,
		COOLDOWN
	}
}
