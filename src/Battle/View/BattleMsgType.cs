/*
 * Battle message kinds: 21 values with no gaps, from MissionStartMsg at zero to ChainMsg at 20.
 */
namespace Battle.View
{
	public enum BattleMsgType
	{
		MissionStartMsg,
		WaveMsg,
		MainSkillCheckMsg,
		DumpSkillCheckMsg,
		ActiveSkillMsg,
		ComboMsg,
		InfoMsg,
		FloorInfoMsg,
		WinMsg,
		LoseMsg,
		SettingMsg,
		UnlimitedTowerSettingMsg,
		WarSettingMsg,
		SupportMsg,
		WarningMsg,
		AttributeGuideMsg,
		BossTalkMsg,
		CrossIncreaseMsg,
		CrossRealTimeWavaMsg,
		CrossRealTimeEnemyMsg,
		ChainMsg
	}
}
