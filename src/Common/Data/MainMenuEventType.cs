/*
 * Main menu event kinds: start shine, stop shine, and two cross battle counts.
 */
namespace Common.Data
{
	public enum MainMenuEventType
	{
		SHINE,
		STOP_SHINE,
		CROSS_BATTLE_COUNT,
		CROSS_REAL_TIME_BATTLE_COUNT
	}
}
