/// <summary>
/// War difficulty: Normal is 1, Hard is 2 and VeryHard is 3.
/// </summary>
public enum WarDegree
{
	Normal = 1,
	Hard,
	VeryHard
}
