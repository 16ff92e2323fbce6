/// <summary>
/// Tip moves: center and up take 0 to 1, out moves 11 to 16, and critical moves 21 to 26.
/// </summary>
public enum TipMoveType
{
	MoveCenter,
	MoveUp01,
	MoveOut01 = 11,
	MoveOut02,
	MoveOut03,
	MoveOut04,
	MoveOut05,
	MoveOut06,
	MoveOutCritical01 = 21,
	MoveOutCritical02,
	MoveOutCritical03,
	MoveOutCritical04,
	MoveOutCritical05,
	MoveOutCritical06
}
