/*
 * Two values, RECOMMAND at 1 and INVITE at 2, so zero matches none.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum NoneUIType
	{
		RECOMMAND = 1,
		INVITE
	}
}
