/*
 * Six timeline right pages, from STORY at zero to AD at five.
 */
namespace Assets.Timeline
{
	public enum TimelineBookRightPage
	{
		STORY,
		STRING,
		CROSS,
		JIGSAW,
		AWAKE,
		AD
	}
}
