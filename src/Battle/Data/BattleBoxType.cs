/*
 * Battle box kinds: Main is zero and Weapon is one.
 */
namespace Battle.Data
{
	public enum BattleBoxType
	{
		Main,
		Weapon
	}
}
