/*
 * Timeline event kinds, from NONE at zero to CENTURY at eight.
 */
namespace Assets.Timeline
{
	public enum TimelineEventType
	{
		NONE,
		DISCOVER,
		NOTICE,
		MEET,
		CROSS,
		BREAK,
		AWAKE,
		FINISH,
		CENTURY
	}
}
