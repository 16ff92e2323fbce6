/*
 * Attribute relations: Good is zero, value 1 is skipped, Normal is 2 and Bad is 3.
 */
namespace Battle.Data
{
	public enum RelationType
	{
		Good,
		Normal = 2,
		Bad
	}
}
