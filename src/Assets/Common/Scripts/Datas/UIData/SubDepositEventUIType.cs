/*
 * Deposit event sub-views: SubPurchase is zero and SubTask is one.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum SubDepositEventUIType
	{
		SubPurchase,
		SubTask
	}
}
