/// <summary>
/// Treasure types: Nil is zero, and Type1 to Type3 take 1 to 3.
/// </summary>
public enum TreasureType
{
	Nil,
	Type1,
	Type2,
	Type3
}
