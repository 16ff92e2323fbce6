/// <summary>
/// NONE is 0; the other steps take 1 to 7 in order.
/// </summary>
public enum TutorialStep
{
	NONE,
	BATTLE_1,
	BATTLE_2,
	DRAW_CARD,
	EDIT_TEAM,
	MAP,
	BATTLE_3,
	NAME
}
