/// <summary>
/// Six server targets numbered zero to five, with INTERNAL first.
/// </summary>
public enum ServerType
{
	INTERNAL,
	OUT,
	SUBMIT,
	TEST,
	RAIN_SERVER,
	DANNY_SERVER
}
