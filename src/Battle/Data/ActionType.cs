/*
 * Skill action kinds: Nil is 0, value 1 is skipped, and StartSkill is 5.
 */
namespace Battle.Data
{
	public enum ActionType
	{
		Nil,
		Passive = 2,
		Open = 3,
		Active = 4,
		StartSkill
	}
}
