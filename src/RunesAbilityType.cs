/// <summary>
/// Rune ability kinds numbered 1 to 9, with Hp first.
/// </summary>
public enum RunesAbilityType
{
	Hp = 1,
	Atk,
	Def,
	SubFinalHurtRate,
	CritRate,
	CritHurtRate,
	HitRate,
	DodgeRate,
	MainAttributeRate
}
