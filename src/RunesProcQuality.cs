/// <summary>
/// Proc quality grades A to E, valued 1 to 5.
/// </summary>
public enum RunesProcQuality
{
	A = 1,
	B,
	C,
	D,
	E
}
