/*
 * Internal contract that gives plot UI data a single InitData method.
 */
namespace Assets.PlotReview
{
	internal interface BasePlotUIData
	{
		void InitData();
	}
}
