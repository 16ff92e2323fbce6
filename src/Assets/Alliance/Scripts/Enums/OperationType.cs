/*
 * Member operations numbered 1 to 5, so zero matches no operation.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum OperationType
	{
		LAYOFF = 1,
		QUITE,
		CHANGE_VICE_CHAIRMAN,
		CHANGE_LEADER,
		CHANGE_MEMBER
	}
}
