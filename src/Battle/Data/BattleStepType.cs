/*
 * Battle step kinds: Normal is zero, Support is one and Assault is two.
 */
namespace Battle.Data
{
	public enum BattleStepType
	{
		Normal,
		Support,
		Assault
	}
}
