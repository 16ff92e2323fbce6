/// <summary>
/// Passive is 1, Active is 2 and Open is 3; ActionType numbers these differently.
/// </summary>
public enum SkillType
{
	Passive = 1,
	Active,
	Open
}
