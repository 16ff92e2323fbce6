/*
 * Comparison operators numbered 1 to 5, so zero matches none.
 */
namespace Battle.Data
{
	public enum EquationType
	{
		GreaterThan = 1,
		GreaterThanOrEqual,
		Equal,
		LessThanOrEqual,
		LessThan
	}
}
