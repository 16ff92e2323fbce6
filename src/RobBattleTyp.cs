/// <summary>
/// Rob battle kinds: NORMAL is zero and REVENGE is one.
/// </summary>
public enum RobBattleTyp
{
	NORMAL,
	REVENGE
}
