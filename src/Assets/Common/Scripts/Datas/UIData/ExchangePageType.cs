/*
 * Exchange pages numbered 1 to 3, with OTHER set apart at 9.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum ExchangePageType
	{
		THREE = 1,
		FOUR,
		FIVE,
		OTHER = 9
	}
}
