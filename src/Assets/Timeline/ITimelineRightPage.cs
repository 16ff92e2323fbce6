/*
 * Right pages can be shown or hidden and redrawn from event item info.
 */
namespace Assets.Timeline
{
	public interface ITimelineRightPage
	{
		void SetActive(bool active);

		void UpdateUI(TimelineEventItemInfo info);
	}
}
