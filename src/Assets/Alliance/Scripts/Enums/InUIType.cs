/*
 * Alliance inner screens numbered 1 to 10, with LOBBY first.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum InUIType
	{
		LOBBY = 1,
		SHRINE,
		RANK,
		CHAT,
		BATTLE,
		INSTANCE,
		BATTLE_MENU,
		BADGE_SHOP,
		REWARD_LIST,
		BATTLE_RANK_LIST
	}
}
