/// <summary>
/// Build status updates numbered 1 to 5, so zero matches none.
/// </summary>
public enum UpdateBuildStatusType
{
	MAIL = 1,
	TIMESTAMP,
	FH_BATTLE_ACTIVITY,
	OCEAN_ACTIVITY,
	LOCAL_NOTIFICATIONS
}
