/// <summary>
/// Story kinds: NONE is zero, followed by five kinds up to BATTLE.
/// </summary>
public enum StoryType
{
	NONE,
	MAP,
	MAIN_LINE,
	HERO,
	SPECIAL,
	BATTLE
}
