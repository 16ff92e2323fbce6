/*
 * Array filters: All and four colors take 0 to 4, Max is 11 and Min is 12.
 */
namespace Battle.Data
{
	public enum FilterBattleArrayType
	{
		All,
		Blue,
		Red,
		Green,
		Yellow,
		Max = 11,
		Min
	}
}
