/// <summary>
/// Target states: GIVEUP is zero and LOCK is one.
/// </summary>
public enum RobTargetStatus
{
	GIVEUP,
	LOCK
}
