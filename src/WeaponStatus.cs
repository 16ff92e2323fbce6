/// <summary>
/// Weapon stats: ATK is 1, DEF is 2 and CD_TIME is 4, leaving no member at 3.
/// </summary>
public enum WeaponStatus
{
	ATK = 1,
	DEF,
	CD_TIME = 4
}
