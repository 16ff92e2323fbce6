/*
 * Battle flow states, from Nil at zero to RunActive at 38.
 */
namespace Battle.Data
{
	public enum BattleStateType
	{
		Nil,
		BattleStart,
		PutDownShape,
		/// <summary>
		/// Value 3 is skipped, so the members after this count up from 4.
		/// </summary>
		SelectTarget = 4,
		MainSkill,
		Continue,
		JumpStep,
		/// <summary>
		/// Value 8 is skipped, so BattleWin is 10 and RunActive is 38.
		/// </summary>
		GiveUp = 9,
		BattleWin,
		EnterDumpSkill,
		CancelDumpSkill,
		HandleEnd,
		StepStart,
		EnemyOpenAction,
		EnemyOpenActionComplete,
		RoundStart,
		RoundStartSkill,
		WaitingForPlayer,
		CreateShapes,
		CollectionGasByPutDown,
		CollectionGasByDump,
		CollectionGasAction,
		SelfActionStart,
		SelfAction,
		SelfActionEnd,
		EnemyActionRoundStart,
		EnemyAction,
		EnemyActionComplete,
		EnemyActionRoundEnd,
		RoundEnd,
		StepEnd,
		SelfDead,
		EnemyDead,
		BattleLose,
		Update,
		Restore,
		RunActive
	}
}
