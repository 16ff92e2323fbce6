/// <summary>
/// Timings: values 0 to 6, PutDownSecret at 12, and Self_ values from 101 to 108.
/// </summary>
public enum TimingType
{
	Nil,
	Update,
	StepStart,
	BeforeShiftMap,
	MyRoundOver,
	EnemyRoundOver,
	ClearStep,
	PutDownSecret = 12,
	Self_LeaveMap = 101,
	Self_AfterAttack,
	Self_AfterHurt,
	Self_AfterDoRestore,
	Self_AfterRestore,
	Self_AfterKill,
	Self_AfterDoRemove,
	Self_Cover
}
