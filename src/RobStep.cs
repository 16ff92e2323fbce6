/// <summary>
/// Rob steps numbered 1 to 3, so zero matches none.
/// </summary>
public enum RobStep
{
	NORMAL = 1,
	FIGHTING,
	LOCK
}
