/*
 * Alliance row display kinds numbered 1 to 5, so zero matches none.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum AllianceRowInfoUIType
	{
		RECOMMAND = 1,
		INVITE,
		RANK,
		SEARCH,
		POINT
	}
}
