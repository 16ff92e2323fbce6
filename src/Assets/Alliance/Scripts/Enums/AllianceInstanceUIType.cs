/*
 * Alliance instance screen tabs: INSTANCE is 1 and TEAM is 2.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum AllianceInstanceUIType
	{
		INSTANCE = 1,
		TEAM
	}
}
