/*
 * Diplomacy pages: Friend is 1, Follow is 2 and Invite is 3.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum DiplomacyPageType
	{
		Friend = 1,
		Follow,
		Invite
	}
}
