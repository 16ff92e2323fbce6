/*
 * Attribute filters; values 6 and 10 are skipped, and two-letter combinations start at 11.
 */
namespace Battle.Data
{
	public enum FilterAttributeType
	{
		All,
		Blue,
		Red,
		Green,
		Yellow,
		Nil,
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
