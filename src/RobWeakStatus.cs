/// <summary>
/// Weak states: NONE is zero, NORMAL is one and DOUBLE is two.
/// </summary>
public enum RobWeakStatus
{
	NONE,
	NORMAL,
	DOUBLE
}
