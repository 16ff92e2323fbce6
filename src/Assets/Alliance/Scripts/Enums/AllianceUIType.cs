/*
 * Alliance screen states: NONE is 1 and IN is 2.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum AllianceUIType
	{
		NONE = 1,
		IN
	}
}
