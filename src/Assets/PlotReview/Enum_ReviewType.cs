/*
 * Review modes: MainStory is zero and Hero is one.
 */
namespace Assets.PlotReview
{
	public enum Enum_ReviewType
	{
		MainStory,
		Hero
	}
}
