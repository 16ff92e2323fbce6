/// <summary>
/// Big card events; UpdateLock is the only value and equals zero.
/// </summary>
public enum RunesBigCardEventType
{
	UpdateLock
}
