/*
 * Right page content: Chapter is zero and PlayReview is one.
 */
namespace Assets.PlotReview
{
	public enum Enum_RightPage
	{
		Chapter,
		PlayReview
	}
}
