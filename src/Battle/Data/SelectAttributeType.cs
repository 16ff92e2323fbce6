/*
 * Selectable attributes: Nil is zero, value 6 is skipped, and combinations start at 11.
 */
namespace Battle.Data
{
	public enum SelectAttributeType
	{
		Nil,
		Blue,
		Red,
		Green,
		Yellow,
		NotMyAttribute = 7,
		Random,
		MyAttribute,
		BR = 11,
		BG,
		BY,
		RG,
		RY,
		GY,
		BRG,
		BRY,
		BGY,
		RGY
	}
}
