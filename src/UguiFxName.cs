/// <summary>
/// UI effect names: None is zero, followed by Gray, Dizzy and Poison.
/// </summary>
public enum UguiFxName
{
	None,
	Gray,
	Dizzy,
	Poison
}
