/*
 * Unit kind filters take 0 to 3, with HeroAndArmy at 13.
 */
namespace Battle.Data
{
	public enum FilterKindType
	{
		All,
		Hero,
		Building,
		Army,
		HeroAndArmy = 13
	}
}
