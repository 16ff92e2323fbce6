/*
 * Center is zero, and Out01 to Out06 take the values 1 to 6.
 */
namespace Battle.View
{
	public enum HipPointType
	{
		Center,
		Out01,
		Out02,
		Out03,
		Out04,
		Out05,
		Out06
	}
}
