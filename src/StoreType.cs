/// <summary>
/// Store actions with gaps: 1, then 4 to 7, then 9.
/// </summary>
public enum StoreType
{
	RESTORE_STAMINA = 1,
	ADD_CROSS = 4,
	ADD_INTERNAL,
	ROB_PROTECT,
	BUY_RESOURCE,
	ADD_CHALLENGE_COUNT = 9
}
