/*
 * Buffer categories: Good is zero, Bad is one and Other is two.
 */
namespace Battle.Data
{
	public enum BufferKind
	{
		Good,
		Bad,
		Other
	}
}
