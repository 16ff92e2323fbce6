/// <summary>
/// Sort options grouped by tens: base sorts take 0 to 14, F_ starts at 21, ARMY_ at 31, STAR_ at
/// 41, and QUICK_TEAM_EDIT is 99.
/// </summary>
public enum SelectSort
{
	NONE,
	STAR,
	LEVEL,
	MAIN_NAME,
	TOTAL_ABILITY,
	ATK,
	DEF,
	TIME,
	ATTRIBUTE = 10,
	BREAK,
	NAME,
	EVOLUTION,
	TYPE,
	F_SCORE = 21,
	F_LAST_TIME,
	F_STAR,
	F_LV,
	F_TOTAL_ABILITY,
	ARMY_RACIAL = 31,
	ARMY_STAR,
	ARMY_LV,
	STAR_ALL = 41,
	STAR_1,
	STAR_2,
	STAR_3,
	STAR_4,
	STAR_5,
	STAR_OTHER,
	QUICK_TEAM_EDIT = 99
}
