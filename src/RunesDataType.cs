/// <summary>
/// Rune data fields indexed zero to five, with ConfigId first.
/// </summary>
public enum RunesDataType
{
	ConfigId,
	Level,
	BaseProc,
	ExProc,
	Lock,
	Pid
}
