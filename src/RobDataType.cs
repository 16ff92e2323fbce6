/// <summary>
/// Rob update kinds: NONE is zero, and seven updates take 1 to 7.
/// </summary>
public enum RobDataType
{
	NONE,
	ROB_STEP_UPDATE,
	ROB_USER_UPDATE,
	ROB_STATUS_UPDATE,
	ROB_RP_STATUS_UPDATE,
	ROB_POINT_UPDATE,
	LOCK_UPDATE,
	LOCK_TIME_UPDATE
}
