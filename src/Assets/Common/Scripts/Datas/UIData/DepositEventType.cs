/*
 * Ten deposit event kinds, from None at zero to TopUpSP at nine.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum DepositEventType
	{
		None,
		Purchase,
		Spend,
		FriendInvited,
		PurchaseWeekly,
		SpendWeekly,
		RankTask,
		SevenDayLoginTask,
		TopUp,
		TopUpSP
	}
}
