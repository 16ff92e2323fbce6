/*
 * Chat message row kinds numbered 1 to 5, so zero matches none.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum ChatMessageUIType
	{
		NEW_HINT = 1,
		CHAT_MESSAGE,
		MY_MESSAGE,
		ALLIANCE_MESSAGE,
		BATTLE_MESSAGE
	}
}
