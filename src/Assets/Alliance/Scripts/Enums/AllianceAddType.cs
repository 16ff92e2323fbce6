/*
 * Alliance join modes numbered from 1, so zero matches no member.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum AllianceAddType
	{
		ALL = 1,
		INVITE,
		LIMIT
	}
}
