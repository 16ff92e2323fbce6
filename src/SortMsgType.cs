/// <summary>
/// Sort message kinds, from NONE at zero to STAR at five.
/// </summary>
public enum SortMsgType
{
	NONE,
	NORMAL,
	FRIEND,
	FRIEND_BATTLE,
	ARMY,
	STAR
}
