/// <summary>
/// Story progress: NONE is zero, followed by START, END and BATTLE.
/// </summary>
public enum StoryProgressType
{
	NONE,
	START,
	END,
	BATTLE
}
