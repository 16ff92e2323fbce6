/*
 * Deposit alive updates: NONE is zero and ALIVE_UPDATE is one.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum DepositAliveType
	{
		NONE,
		ALIVE_UPDATE
	}
}
