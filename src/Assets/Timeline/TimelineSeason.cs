/*
 * Seasons: NONE is zero, and SPRING through WINTER are 1 to 4.
 */
namespace Assets.Timeline
{
	public enum TimelineSeason
	{
		NONE,
		SPRING,
		SUMMER,
		FALL,
		WINTER
	}
}
