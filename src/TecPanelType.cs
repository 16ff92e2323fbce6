/// <summary>
/// Technology panel states zero to three, with LOCK first and MAX last.
/// </summary>
public enum TecPanelType
{
	LOCK,
	ENHANCE,
	EVOLUTION,
	MAX
}
