/*
 * Market pages numbered 1 to 3, with Promotion first.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum MarketPageType
	{
		Promotion = 1,
		General,
		Summon
	}
}
