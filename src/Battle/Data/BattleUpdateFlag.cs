/*
 * Battle update flags: RemoveBlock is zero and RemoveMonster is one.
 */
namespace Battle.Data
{
	public enum BattleUpdateFlag
	{
		RemoveBlock,
		RemoveMonster
	}
}
