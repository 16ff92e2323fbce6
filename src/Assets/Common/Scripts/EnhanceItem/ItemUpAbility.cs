/*
 * Stats an upgrade item raises: HP is 1, ATK is 2 and DEF is 3.
 */
namespace Assets.Common.Scripts.EnhanceItem
{
	public enum ItemUpAbility
	{
		HP = 1,
		ATK,
		DEF
	}
}
