/*
 * Member positions; LEADER jumps to 9, so MEMBER is 10.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum PositionType
	{
		NONE,
		CHAIRMAN,
		VICE_CHAIRMAN,
		LEADER = 9,
		MEMBER
	}
}
