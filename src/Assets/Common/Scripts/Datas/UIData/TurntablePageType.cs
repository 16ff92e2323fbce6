/*
 * Turntable pages: TURNTABLE is 1 and MALL is 2.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum TurntablePageType
	{
		TURNTABLE = 1,
		MALL
	}
}
