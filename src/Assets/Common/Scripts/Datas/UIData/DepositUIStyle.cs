/*
 * Deposit screen styles numbered 1 to 3, so zero matches none.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum DepositUIStyle
	{
		Common = 1,
		Friend,
		TopUp
	}
}
