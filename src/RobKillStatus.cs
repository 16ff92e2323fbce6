/// <summary>
/// Kill states: NO is zero, YES is one and KILLED is two.
/// </summary>
public enum RobKillStatus
{
	NO,
	YES,
	KILLED
}
