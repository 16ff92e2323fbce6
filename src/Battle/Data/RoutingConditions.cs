/*
 * Routing conditions; Attribute is the only value and equals zero.
 */
namespace Battle.Data
{
	public enum RoutingConditions
	{
		Attribute
	}
}
