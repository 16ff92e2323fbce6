/// <summary>
/// Rune shapes: Triangle is 1, Square is 2 and Hex is 3.
/// </summary>
public enum RunesShapeType
{
	Triangle = 1,
	Square,
	Hex
}
